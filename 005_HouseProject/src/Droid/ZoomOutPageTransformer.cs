using System;
using Android.Support.V4.View;
using Android.Views;

namespace HouseProject.Droid
{
    public class ZoomOutPageTransformer : FixedPageTransformer
    {
        float MIN_SCALE = 0.85f;
        float MIN_ALPHA = 0.5f;

        public ZoomOutPageTransformer(ViewPager yourViewPager) : base(yourViewPager)
        {
            this.mPager = yourViewPager;
        }


        public override void FixedTransformPage(View view, float fixedVal)
        {
            int pageWidth = view.Width;
            int pageHeight = view.Height;

            // Only Alpha is set outside [-1, 1]; scale and translation keep whatever the last
            // in-range call left on the view.
            if (fixedVal < -1)
            { // [-Infinity,-1)
                // This page is way off-screen to the left.
                view.Alpha = 0f;

            }
            else if (fixedVal <= 1)
            { // [-1,1]

                // Modify the default slide transition to shrink the page as     well
                var scaleFactor = Math.Max(MIN_SCALE, 1 - Math.Abs(fixedVal));
                // Scale stays in [0.85, 1] and alpha in [0.5, 1]. At fixedVal 0.1, scale is 0.9
                // and alpha about 0.67; from |fixedVal| 0.15 on, both stay at their minimums.
                var vertMargin = pageHeight * (1 - scaleFactor) / 2;
                var horzMargin = pageWidth * (1 - scaleFactor) / 2;

                // The two branches mirror each other, so pages on either side move the same
                // distance in opposite directions.
                if (fixedVal < 0)
                {
                    view.TranslationX = (horzMargin - vertMargin / 2);
                }
                else
                {
                    view.TranslationX = -horzMargin + vertMargin / 2;
                }

                // Scale the page down (between MIN_SCALE and 1)
                view.ScaleX = (scaleFactor);
                view.ScaleY = (scaleFactor);

                // Fade the page relative to its size.
                view.Alpha = (MIN_ALPHA + (scaleFactor - MIN_SCALE) / (1 - MIN_SCALE) * (1 - MIN_ALPHA));

            }
            else
            { // (1,+Infinity]
                // This page is way off-screen to the right.
                view.Alpha = 0f;
            }
        }
    }
}
