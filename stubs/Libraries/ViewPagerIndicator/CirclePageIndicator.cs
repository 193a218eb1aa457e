// Stand-in of ViewPagerIndicator's dots under a pager: which page is current, in the colours set.
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace ViewPagerIndicator
{
    public class CirclePageIndicator : View
    {
        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal ViewPager ViewPager { get; private set; }

        internal Color PageColor { get; private set; }

        internal Color FillColor { get; private set; }

        public void SetViewPager(ViewPager viewPager) => ViewPager = viewPager;

        public void SetPageColor(Color color) => PageColor = color;

        public void SetFillColor(Color color) => FillColor = color;
    }
}
