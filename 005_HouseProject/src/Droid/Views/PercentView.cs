/*
 * A layout-backed view that shows a text over a background image that can be tinted. Cheeseknife
 * fills the two child views from their attributes.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Droid.Extensions;

namespace HouseProject.Droid.Views
{
    public class PercentView : LinearLayout
    {

        public PercentView(Context context) : base(context) { Initialize(); }
        public PercentView(Context context, IAttributeSet attrs) : base(context, attrs) { Initialize(); }
        public PercentView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        void Initialize()
        {
            var view = Inflate(Context, Resource.Layout.view_percentage, this);
            // Injection runs right after inflating. Text and BackgroundView then use the injected
            // children, so they only work after construction.
            Cheeseknife.Inject(this, view);
        }

        public string Text { get => TextPercent.Text; set => TextPercent.Text = value; }

        /// <summary>
        /// Setter-only. It tints the background image with a color filter instead of replacing it.
        /// </summary>
        public Color BackgroundView
        {
            set => ImgBackground.SetColorFilter(value);
        }

        #region Injection

        [InjectView(Resource.Id.textPercent)] TextView TextPercent { get; set; }
        [InjectView(Resource.Id.imgBackground)] ImageView ImgBackground { get; set; }

        #endregion
    }
}
