// Stand-in of the Java side of AndroidPdfViewer's PDFView.Configurator, ScrollDir and document sources (com.github.evdalix.pdfviewer).
using System.IO;
using Android.Content;
using Android.Runtime;
using Com.Shockwave.Pdfium;

namespace JavaSide.Pdfviewer
{
    /// <summary>
    /// Only the listed options exist here; the real Configurator has more setters, such as
    /// pageFling and autoSpacing, which this stub lacks.
    /// </summary>
    [JavaClass("com/github/evdalix/pdfviewer/PDFView$Configurator")]
    sealed class Configurator
    {
        const string Self = "Lcom/github/evdalix/pdfviewer/PDFView$Configurator;";
        readonly PdfView _view;

        internal Configurator(PdfView view, object source)
        {
            _view = view;
            Source = source;
        }

        internal object Source { get; }

        internal object OnLoad, OnError, OnPageChange, OnPageScroll, OnRender, OnDraw, OnDrawAll, OnTap, ScrollHandle;

        internal int[] Pages;

        internal string Password;

        internal int DefaultPage, Spacing;

        internal bool Swipe = true, Doubletap = true, Horizontal, AnnotationRendering, Antialiasing = true;

        Configurator Set(System.Action set)
        {
            set();
            return this;
        }

        [Register("pages", "([I)" + Self, "")]
        Configurator SetPages(int[] pages) => Set(() => Pages = pages);

        [Register("defaultPage", "(I)" + Self, "")]
        Configurator SetDefaultPage(int page) => Set(() => DefaultPage = page);

        [Register("password", "(Ljava/lang/String;)" + Self, "")]
        Configurator SetPassword(string password) => Set(() => Password = password);

        [Register("spacing", "(I)" + Self, "")]
        Configurator SetSpacing(int spacing) => Set(() => Spacing = spacing);

        /// <summary>
        /// Swipe and double tap are copied onto the view, but this stub's view has no touch
        /// handling, so unlike the real view they change nothing.
        /// </summary>
        [Register("enableSwipe", "(Z)" + Self, "")]
        Configurator EnableSwipe(bool on) => Set(() => Swipe = on);

        [Register("enableDoubletap", "(Z)" + Self, "")]
        Configurator EnableDoubletap(bool on) => Set(() => Doubletap = on);

        [Register("swipeHorizontal", "(Z)" + Self, "")]
        Configurator SwipeHorizontal(bool on) => Set(() => Horizontal = on);

        [Register("enableAnnotationRendering", "(Z)" + Self, "")]
        Configurator EnableAnnotationRendering(bool on) => Set(() => AnnotationRendering = on);

        [Register("enableAntialiasing", "(Z)" + Self, "")]
        Configurator EnableAntialiasing(bool on) => Set(() => Antialiasing = on);

        /// <summary>
        /// This stub's view only sends the handle setPageNum and setScroll; the real view also
        /// calls the handle's setupLayout once loading completes.
        /// </summary>
        [Register("scrollHandle", "(Lcom/github/evdalix/pdfviewer/scroll/ScrollHandle;)" + Self, "")]
        Configurator SetScrollHandle(object handle) => Set(() => ScrollHandle = handle);

        [Register("onLoad", "(Lcom/github/evdalix/pdfviewer/listener/OnLoadCompleteListener;)" + Self, "")]
        Configurator SetOnLoad(object listener) => Set(() => OnLoad = listener);

        [Register("onError", "(Lcom/github/evdalix/pdfviewer/listener/OnErrorListener;)" + Self, "")]
        Configurator SetOnError(object listener) => Set(() => OnError = listener);

        [Register("onPageChange", "(Lcom/github/evdalix/pdfviewer/listener/OnPageChangeListener;)" + Self, "")]
        Configurator SetOnPageChange(object listener) => Set(() => OnPageChange = listener);

        [Register("onPageScroll", "(Lcom/github/evdalix/pdfviewer/listener/OnPageScrollListener;)" + Self, "")]
        Configurator SetOnPageScroll(object listener) => Set(() => OnPageScroll = listener);

        [Register("onRender", "(Lcom/github/evdalix/pdfviewer/listener/OnRenderListener;)" + Self, "")]
        Configurator SetOnRender(object listener) => Set(() => OnRender = listener);

        [Register("onDraw", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)" + Self, "")]
        Configurator SetOnDraw(object listener) => Set(() => OnDraw = listener);

        [Register("onDrawAll", "(Lcom/github/evdalix/pdfviewer/listener/OnDrawListener;)" + Self, "")]
        Configurator SetOnDrawAll(object listener) => Set(() => OnDrawAll = listener);

        /// <summary>
        /// No code in this stub's view calls the tap listener, while the real view calls it on each
        /// single tap.
        /// </summary>
        [Register("onTap", "(Lcom/github/evdalix/pdfviewer/listener/OnTapListener;)" + Self, "")]
        Configurator SetOnTap(object listener) => Set(() => OnTap = listener);

        [Register("load", "()V", "")]
        void Load() => _view.Load(this);
    }

    [JavaClass("com/github/evdalix/pdfviewer/PDFView$ScrollDir")]
    sealed class ScrollDir
    {
        readonly string _name;

        ScrollDir(string name) => _name = name;

        [Register("END")]
        static ScrollDir End { get; } = new ScrollDir("END");

        [Register("NONE")]
        static ScrollDir None { get; } = new ScrollDir("NONE");

        [Register("START")]
        static ScrollDir Start { get; } = new ScrollDir("START");

        [Register("values", "()[Lcom/github/evdalix/pdfviewer/PDFView$ScrollDir;", "")]
        static ScrollDir[] Values() => new[] { None, Start, End };

        public override string ToString() => _name;
    }

    [JavaClass("com/github/evdalix/pdfviewer/source/DocumentSource")]
    interface IDocumentSource
    {
    }

    /// <summary>
    /// A source that opens the document from its bytes.
    /// </summary>
    abstract class Source : IDocumentSource
    {
        protected abstract byte[] Read();

        [Register("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "")]
        internal PdfDocument CreateDocument(Context context, PdfiumCore core, string password) => core.NewDocument(Read(), password);
    }

    [JavaClass("com/github/evdalix/pdfviewer/source/ByteArraySource")]
    sealed class ByteArraySource : Source
    {
        readonly byte[] _data;

        [Register("<init>", "([B)V", "")]
        internal ByteArraySource(byte[] data) => _data = data;

        protected override byte[] Read() => _data;
    }

    [JavaClass("com/github/evdalix/pdfviewer/source/FileSource")]
    sealed class FileSource : Source
    {
        readonly Java.IO.File _file;

        [Register("<init>", "(Ljava/io/File;)V", "")]
        internal FileSource(Java.IO.File file) => _file = file;

        protected override byte[] Read() => File.ReadAllBytes(_file.AbsolutePath);
    }

    [JavaClass("com/github/evdalix/pdfviewer/source/InputStreamSource")]
    sealed class InputStreamSource : Source
    {
        readonly Stream _stream;

        internal InputStreamSource(Stream stream) => _stream = stream;

        protected override byte[] Read()
        {
            var buffer = new MemoryStream();
            _stream.CopyTo(buffer);
            return buffer.ToArray();
        }
    }
}
