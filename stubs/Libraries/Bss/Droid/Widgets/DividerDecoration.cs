// Stand-in of the framework's RecyclerView divider: a line of a height and colour between rows, inset at both ends.
using Android.Graphics;
using Android.Support.V7.Widget;

namespace Bss.Droid.Widgets
{
    public class DividerDecoration : RecyclerView.ItemDecoration
    {
        public DividerDecoration(int height, int leftInset, int rightInset, Color color)
        {
            Height = height;
            LeftInset = leftInset;
            RightInset = rightInset;
            Color = color;
        }

        public int Height { get; }

        public int LeftInset { get; }

        public int RightInset { get; }

        public Color Color { get; }
    }
}
