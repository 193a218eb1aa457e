/*
 * Image carousel composed of an inflated ViewPager and a CirclePageIndicator, looked up by id in
 * InjectViews. Initialize gives the pager a zoom-out page transformer and colors the indicator's
 * dots, then SetAdapter supplies the pages.
 */
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using HouseProject.Core;
using Splat;
using SupportV4View = Android.Support.V4.View;

namespace HouseProject.Droid.Views
{
    public class CustomViewPagerImages : RelativeLayout
    {
        public CustomViewPagerImages(Context context) : base(context)
        {
            Initialize();
        }

        public CustomViewPagerImages(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CustomViewPagerImages(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        protected override int SuggestedMinimumWidth => -2;// WrapContent

        protected override int SuggestedMinimumHeight => -2;// WrapContent

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.co_viewpagerimages, this);
            InjectViews();
            // Passing false keeps the normal drawing order while the transformer scales and fades
            // pages as they slide away from the center.
            Pager.SetPageTransformer(false, new ZoomOutPageTransformer(Pager));
            PageIndicator.SetPageColor(Colors.GrayerDarker.ToNative());
            PageIndicator.SetFillColor(Colors.BlueLight.ToNative());
        }

        public void SetAdapter(SupportV4View.PagerAdapter value)
        {
            Pager.Adapter = value;
            // The indicator binds to the pager only once it has an adapter; a null adapter clears
            // the pages but leaves the indicator as it was.
            if (value != null)
            {
                PageIndicator?.SetViewPager(Pager);
            }
        }

        /// <summary>
        /// Private properties set once in InjectViews; they are null until Initialize runs.
        /// </summary>
        SupportV4View.ViewPager Pager { get; set; }
        ViewPagerIndicator.CirclePageIndicator PageIndicator { get; set; }

        void InjectViews()
        {
            Pager = FindViewById<SupportV4View.ViewPager>(Resource.Id.vpImages);
            PageIndicator = FindViewById<ViewPagerIndicator.CirclePageIndicator>(Resource.Id.cpiImages);
        }
    }
}
