// Stand-ins of the support library's LinearLayoutManager and GridLayoutManager: every item is laid out and visible.
using Android.Content;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        public int Orientation { get; set; }

        public bool ReverseLayout { get; set; }

        public int FindLastVisibleItemPosition() => ChildCount - 1;
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        /// <summary>
        /// A span count below 1 is stored as given; Android throws IllegalArgumentException.
        /// </summary>
        public GridLayoutManager(Context context, int spanCount) : base(context) => SpanCount = spanCount;

        public int SpanCount { get; set; }
    }
}
