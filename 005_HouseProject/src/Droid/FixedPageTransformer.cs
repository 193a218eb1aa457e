using Android.Support.V4.View;
using Android.Views;

namespace HouseProject.Droid
{
    /// <summary>
    /// Base of the page transformers: each page is handed on with its position, 0 when it fills
    /// the pager and -1 or 1 one page away.
    /// </summary>
    public abstract class FixedPageTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        protected ViewPager mPager;

        protected FixedPageTransformer(ViewPager pager)
        {
            mPager = pager;
        }

        public void TransformPage(View page, float position)
        {
            FixedTransformPage(page, position);
        }

        public abstract void FixedTransformPage(View view, float fixedVal);
    }
}
