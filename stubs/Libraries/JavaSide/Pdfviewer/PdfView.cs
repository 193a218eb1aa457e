// Stand-in of the Java side of AndroidPdfViewer's PDFView (com.github.evdalix.pdfviewer): pages laid out, moved, zoomed and rendered with PdfiumCore.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Com.Shockwave.Pdfium;

namespace JavaSide.Pdfviewer
{
    [JavaClass("com/github/evdalix/pdfviewer/PDFView")]
    sealed class PdfView
    {
        const string Configurator = "Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
        readonly Context _context;
        readonly DisplayMetrics _screen = Android.Content.Res.Resources.System.DisplayMetrics;
        PdfiumCore _core;
        PdfDocument _doc;
        Configurator _config;
        int[] _pages;
        int _count;
        int _page;
        float _x, _y, _zoom = 1, _optimalW, _optimalH, _spacing;
        bool _loaded, _shown;
        string _text = "";

        [Register("<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        internal PdfView(Context context, IAttributeSet set)
        {
            _context = context;
        }

        /// <summary>
        /// Width and Height are the whole screen's size in pixels in this stub; the real view uses
        /// its own laid-out size, which can be smaller.
        /// </summary>
        int Width => _screen.WidthPixels;

        int Height => _screen.HeightPixels;

        [Register("fromBytes", "([B)" + Configurator, "")]
        Configurator FromBytes(byte[] bytes) => new Configurator(this, new ByteArraySource(bytes));

        [Register("fromFile", "(Ljava/io/File;)" + Configurator, "")]
        Configurator FromFile(Java.IO.File file) => new Configurator(this, new FileSource(file));

        [Register("fromStream", "(Ljava/io/InputStream;)" + Configurator, "")]
        Configurator FromStream(System.IO.Stream stream) => new Configurator(this, new InputStreamSource(stream));

        /// <summary>
        /// The URI's path is read as a plain file path here, so a content URI fails; the real view
        /// opens the URI through the content resolver.
        /// </summary>
        [Register("fromUri", "(Landroid/net/Uri;)" + Configurator, "")]
        Configurator FromUri(Android.Net.Uri uri) => new Configurator(this, new FileSource(new Java.IO.File(uri.Path)));

        [Register("fromSource", "(Lcom/github/evdalix/pdfviewer/source/DocumentSource;)" + Configurator, "")]
        Configurator FromSource(object source) => new Configurator(this, source);

        /// <summary>
        /// Opens the document off the UI thread, then shows it (or reports the error) on it.
        /// </summary>
        internal void Load(Configurator config)
        {
            Recycle();
            _config = config;
            (Swipe, Doubletap, SwipeVertical, AnnotationRendering, Antialiasing) = (config.Swipe, config.Doubletap, !config.Horizontal, config.AnnotationRendering, config.Antialiasing);
            _spacing = config.Spacing * _screen.Density;
            _core = new PdfiumCore(_context);
            Task.Run(() =>
            {
                try
                {
                    var doc = (PdfDocument)Jvm.Call(config.Source, "createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", _context, _core, config.Password);
                    MainThread.Post(() => LoadComplete(doc));
                }
                catch (Exception e)
                {
                    MainThread.Post(() => LoadError(e is Java.Lang.Throwable t ? t : new Java.Lang.Exception(e.Message)));
                }
            });
        }

        void LoadComplete(PdfDocument doc)
        {
            _doc = doc;
            _loaded = true;
            _pages = _config.Pages;
            _count = _pages?.Length ?? _core.GetPageCount(doc);
            float w = _core.GetPageWidthPoint(doc, DocPage(0)), h = _core.GetPageHeightPoint(doc, DocPage(0)), ratio = w / h;
            (_optimalW, _optimalH) = ((float)Width, (float)Math.Floor(Width / ratio));
            if (_optimalH > Height)
            {
                (_optimalW, _optimalH) = ((float)Math.Floor(Height * ratio), (float)Height);
            }
            Notify(_config.OnLoad, "loadComplete", "(I)V", _count);
            JumpTo(_config.DefaultPage, false);
        }

        void LoadError(Java.Lang.Throwable t)
        {
            Recycle();
            Notify(_config.OnError, "onError", "(Ljava/lang/Throwable;)V", t);
        }

        void Notify(object listener, string name, string signature, params object[] args)
        {
            if (listener != null)
            {
                Jvm.Call(listener, name, signature, args);
            }
        }

        int DocPage(int page) => _pages?[page] ?? page;

        float Scale(float size) => size * _zoom;

        float DocLength => Scale(_count * (SwipeVertical ? _optimalH : _optimalW) + (_count - 1) * _spacing);

        [Register("jumpTo", "(I)V", "")]
        void JumpTo(int page) => JumpTo(page, false);

        [Register("jumpTo", "(IZ)V", "")]
        void JumpTo(int page, bool withAnimation)
        {
            var offset = -Scale(page * (SwipeVertical ? _optimalH : _optimalW) + page * _spacing);
            MoveTo(SwipeVertical ? _x : offset, SwipeVertical ? offset : _y, true);
            ShowPage(page);
        }

        void ShowPage(int page)
        {
            if (!_loaded)
            {
                return;
            }
            _page = Math.Max(0, Math.Min(page, _count - 1));
            if (!DocumentFitsView())
            {
                Notify(_config.ScrollHandle, "setPageNum", "(I)V", _page + 1);
            }
            Notify(_config.OnPageChange, "onPageChanged", "(II)V", _page, _count);
            LoadPages();
        }

        /// <summary>
        /// Renders the page on screen at the current zoom; the first render after a load is reported.
        /// </summary>
        [Register("loadPages", "()V", "")]
        void LoadPages()
        {
            if (!_loaded)
            {
                return;
            }
            // Only the current page is rendered, at once and on the caller's thread; the real view
            // queues rendering of the visible parts to a background thread.
            var width = (int)Math.Round(Scale(_optimalW));
            var rendered = _core.RenderPage(_doc, DocPage(_page), width);
            _text = rendered.Text;
            // Listeners get a fresh blank bitmap, because the rendered pixels are never drawn into
            // it; the real view passes the canvas it is drawing on.
            var canvas = new Canvas(Bitmap.CreateBitmap(width, rendered.Pixels.Length / 4 / width, Bitmap.Config.Argb8888));
            Notify(_config.OnDraw, "onLayerDrawn", "(Landroid/graphics/Canvas;FFI)V", canvas, Scale(_optimalW), Scale(_optimalH), _page);
            Notify(_config.OnDrawAll, "onLayerDrawn", "(Landroid/graphics/Canvas;FFI)V", canvas, Scale(_optimalW), Scale(_optimalH), _page);
            if (!_shown)
            {
                _shown = true;
                Notify(_config.OnRender, "onInitiallyRendered", "(IFF)V", _count, _optimalW, _optimalH);
            }
        }

        [Register("moveTo", "(FF)V", "")]
        void MoveTo(float x, float y) => MoveTo(x, y, true);

        [Register("moveTo", "(FFZ)V", "")]
        void MoveTo(float x, float y, bool moveHandle)
        {
            _x = Clamp(x, SwipeVertical ? Scale(_optimalW) : DocLength, Width);
            _y = Clamp(y, SwipeVertical ? DocLength : Scale(_optimalH), Height);
            var position = PositionOffset;
            if (moveHandle && !DocumentFitsView())
            {
                Notify(_config?.ScrollHandle, "setScroll", "(F)V", position);
            }
            Notify(_config?.OnPageScroll, "onPageScrolled", "(IF)V", _page, position);
        }

        static float Clamp(float offset, float content, float view) => content < view ? (view - content) / 2 : Math.Min(0, Math.Max(offset, view - content));

        [Register("moveRelativeTo", "(FF)V", "")]
        void MoveRelativeTo(float dx, float dy) => MoveTo(_x + dx, _y + dy);

        [Register("getPositionOffset", "()F", "")]
        float PositionOffset => Math.Clamp(-(SwipeVertical ? _y : _x) / (DocLength - (SwipeVertical ? Height : Width)), 0, 1);

        [Register("setPositionOffset", "(F)V", "")]
        void SetPositionOffset(float progress) => SetPositionOffset(progress, true);

        [Register("setPositionOffset", "(FZ)V", "")]
        void SetPositionOffset(float progress, bool moveHandle)
        {
            var length = -DocLength + (SwipeVertical ? Height : Width);
            MoveTo(SwipeVertical ? _x : length * progress, SwipeVertical ? length * progress : _y, moveHandle);
            LoadPageByOffset();
        }

        void LoadPageByOffset()
        {
            var page = (int)Math.Floor((Math.Abs(SwipeVertical ? _y : _x) + (SwipeVertical ? Height : Width) / 2f) / Scale(SwipeVertical ? _optimalH : _optimalW));
            if (page >= 0 && page < _count && page != _page)
            {
                ShowPage(page);
            }
            else
            {
                LoadPages();
            }
        }

        [Register("getPageAtPositionOffset", "(F)I", "")]
        int GetPageAtPositionOffset(float positionOffset)
        {
            var page = (int)Math.Floor(_count * positionOffset);
            return page == _count ? page - 1 : page;
        }

        [Register("documentFitsView", "()Z", "")]
        bool DocumentFitsView() => DocLength < (SwipeVertical ? Height : Width);

        [Register("zoomTo", "(F)V", "")]
        void ZoomTo(float zoom) => _zoom = zoom;

        [Register("zoomCenteredTo", "(FLandroid/graphics/PointF;)V", "")]
        void ZoomCenteredTo(float zoom, PointF pivot)
        {
            var dzoom = zoom / _zoom;
            ZoomTo(zoom);
            MoveTo(_x * dzoom + pivot.X - pivot.X * dzoom, _y * dzoom + pivot.Y - pivot.Y * dzoom);
        }

        [Register("zoomCenteredRelativeTo", "(FLandroid/graphics/PointF;)V", "")]
        void ZoomCenteredRelativeTo(float dzoom, PointF pivot) => ZoomCenteredTo(_zoom * dzoom, pivot);

        /// <summary>
        /// The zoom is applied at once in this stub; the real view animates from the current zoom
        /// to the new one.
        /// </summary>
        [Register("zoomWithAnimation", "(F)V", "")]
        void ZoomWithAnimation(float scale) => ZoomCenteredTo(scale, new PointF(Width / 2f, Height / 2f));

        [Register("zoomWithAnimation", "(FFF)V", "")]
        void ZoomWithAnimation(float centerX, float centerY, float scale) => ZoomCenteredTo(scale, new PointF(centerX, centerY));

        [Register("resetZoom", "()V", "")]
        void ResetZoom() => ZoomTo(MinZoom);

        [Register("resetZoomWithAnimation", "()V", "")]
        void ResetZoomWithAnimation() => ZoomWithAnimation(MinZoom);

        [Register("fitToWidth", "()V", "")]
        void FitToWidth()
        {
            ZoomTo(Width / _optimalW);
            SetPositionOffset(0);
        }

        [Register("fitToWidth", "(I)V", "")]
        void FitToWidth(int page)
        {
            ZoomTo(Width / _optimalW);
            JumpTo(page);
        }

        [Register("toRealScale", "(F)F", "")]
        float ToRealScale(float size) => size / _zoom;

        [Register("toCurrentScale", "(F)F", "")]
        float ToCurrentScale(float size) => Scale(size);

        [Register("recycle", "()V", "")]
        void Recycle()
        {
            _doc = null;
            _loaded = _shown = false;
            _x = _y = 0;
            _zoom = 1;
            _text = "";
        }

        [Register("stopFling", "()V", "")]
        void StopFling()
        {
        }

        [Register("isRecycled", "()Z", "")]
        bool IsRecycled => _doc == null;

        [Register("getPageCount", "()I", "")]
        int PageCount => _count;

        [Register("getCurrentPage", "()I", "")]
        int CurrentPage => _page;

        [Register("getCurrentXOffset", "()F", "")]
        float CurrentXOffset => _x;

        [Register("getCurrentYOffset", "()F", "")]
        float CurrentYOffset => _y;

        [Register("getZoom", "()F", "")]
        float Zoom => _zoom;

        [Register("isZooming", "()Z", "")]
        bool IsZooming => _zoom != MinZoom;

        [Register("getOptimalPageWidth", "()F", "")]
        float OptimalPageWidth => _optimalW;

        [Register("getOptimalPageHeight", "()F", "")]
        float OptimalPageHeight => _optimalH;

        [Register("getDocumentMeta", "()Lcom/shockwave/pdfium/PdfDocument$Meta;", "")]
        PdfDocument.Meta DocumentMeta => _doc == null ? null : _core.GetDocumentMeta(_doc);

        [Register("getTableOfContents", "()Ljava/util/List;", "")]
        IList<PdfDocument.Bookmark> TableOfContents => _doc == null ? new List<PdfDocument.Bookmark>() : _core.GetTableOfContents(_doc);

        float MinZoom { [Register("getMinZoom", "()F", "")] get; [Register("setMinZoom", "(F)V", "")] set; } = 1f;

        float MidZoom { [Register("getMidZoom", "()F", "")] get; [Register("setMidZoom", "(F)V", "")] set; } = 1.75f;

        float MaxZoom { [Register("getMaxZoom", "()F", "")] get; [Register("setMaxZoom", "(F)V", "")] set; } = 3f;

        bool SwipeVertical { [Register("isSwipeVertical", "()Z", "")] get; [Register("setSwipeVertical", "(Z)V", "")] set; } = true;

        /// <summary>
        /// Stored but unused here, since bitmaps are always Argb8888; the real view renders in
        /// ARGB_8888 only when this is on, otherwise in RGB_565.
        /// </summary>
        bool BestQuality { [Register("isBestQuality", "()Z", "")] get; [Register("useBestQuality", "(Z)V", "")] set; }

        bool RenderDuringScale { [Register("doRenderDuringScale", "()Z", "")] get; [Register("enableRenderDuringScale", "(Z)V", "")] set; }

        /// <summary>
        /// Neither antialiasing nor annotation rendering reaches the renderer in this stub; the
        /// real view applies both when drawing pages.
        /// </summary>
        bool Antialiasing { [Register("isAntialiasing", "()Z", "")] get; [Register("enableAntialiasing", "(Z)V", "")] set; } = true;

        bool AnnotationRendering { [Register("isAnnotationRendering", "()Z", "")] get; [Register("enableAnnotationRendering", "(Z)V", "")] set; }

        bool Swipe { get; [Register("enableSwipe", "(Z)V", "")] set; } = true;

        bool Doubletap { get; [Register("enableDoubletap", "(Z)V", "")] set; } = true;

        /// <summary>
        /// What the screen shows of the view: the text of the page on screen and the page number.
        /// </summary>
        public override string ToString() => _loaded ? $"\"{string.Join(" ", _text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))}\" [page {_page + 1}/{_count}]" : "";
    }
}
