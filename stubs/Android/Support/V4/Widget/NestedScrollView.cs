// Stand-in of the support library's NestedScrollView: a scrolling frame.
using Android.Content;
using Android.Util;

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// It is only stored here; Android stretches the child to fill the viewport.
        /// </summary>
        public bool FillViewport { get; set; }
    }
}
