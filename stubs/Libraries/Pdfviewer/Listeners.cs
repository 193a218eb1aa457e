// Stand-ins of AndroidPdfViewer's listener, scroll handle and page part bindings (com.github.evdalix.pdfviewer): what its Java view calls back.
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace Com.Github.Evdalix.Pdfviewer.Listener
{
    [Register("com/github/evdalix/pdfviewer/listener/OnLoadCompleteListener")]
    public interface IOnLoadCompleteListener : IJavaObject
    {
        [Register("loadComplete", "(I)V", "")]
        void LoadComplete(int nbPages);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnPageChangeListener")]
    public interface IOnPageChangeListener : IJavaObject
    {
        [Register("onPageChanged", "(II)V", "")]
        void OnPageChanged(int page, int pageCount);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnPageScrollListener")]
    public interface IOnPageScrollListener : IJavaObject
    {
        [Register("onPageScrolled", "(IF)V", "")]
        void OnPageScrolled(int page, float positionOffset);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnErrorListener")]
    public interface IOnErrorListener : IJavaObject
    {
        [Register("onError", "(Ljava/lang/Throwable;)V", "")]
        void OnError(Java.Lang.Throwable t);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnRenderListener")]
    public interface IOnRenderListener : IJavaObject
    {
        [Register("onInitiallyRendered", "(IFF)V", "")]
        void OnInitiallyRendered(int nbPages, float pageWidth, float pageHeight);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnDrawListener")]
    public interface IOnDrawListener : IJavaObject
    {
        [Register("onLayerDrawn", "(Landroid/graphics/Canvas;FFI)V", "")]
        void OnLayerDrawn(Canvas canvas, float pageWidth, float pageHeight, int displayedPage);
    }

    [Register("com/github/evdalix/pdfviewer/listener/OnTapListener")]
    public interface IOnTapListener : IJavaObject
    {
        [Register("onTap", "(Landroid/view/MotionEvent;)Z", "")]
        bool OnTap(MotionEvent e);
    }
}

namespace Com.Github.Evdalix.Pdfviewer.Scroll
{
    [Register("com/github/evdalix/pdfviewer/scroll/ScrollHandle")]
    public interface IScrollHandle : IJavaObject
    {
        [Register("setScroll", "(F)V", "")]
        void SetScroll(float position);

        [Register("setPageNum", "(I)V", "")]
        void SetPageNum(int pageNum);
    }
}

namespace Com.Github.Evdalix.Pdfviewer.Model
{
    [Register("com/github/evdalix/pdfviewer/model/PagePart", DoNotGenerateAcw = true)]
    public class PagePart : Java.Lang.Object
    {
        /// <summary>
        /// Exposes none of the page, bitmap or bounds that the library's PagePart carries.
        /// </summary>
        protected PagePart(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
