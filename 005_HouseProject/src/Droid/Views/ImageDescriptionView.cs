/*
 * Compound view showing an icon over a tintable background image with a title, inflated from its
 * layout and wired by injection. Each state method (enabled, disabled, selected) sets three colors
 * together: the background tint, the title color and the icon's color filter. Size, text and image
 * are set through write-style properties.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Extensions;
using Dradetix.Droid.Views;
using Bss.Droid.Cheeseknife;
using Splat;

using LayoutParams = Android.Widget.LinearLayout.LayoutParams;

namespace HouseProject.Droid.Views
{
    public class ImageDescriptionView : LinearLayout
    {
        [InjectView(Resource.Id.txtTitleImageDescription)]
        TextView TitleText { get; set; }

        [InjectView(Resource.Id.imgIconImageDescription)]
        public CustomImageView ImageView { get; set; }

        [InjectView(Resource.Id.imgBackgroundImageDescription)]
        ImageView BackgroundImg { get; set; }

        public ImageDescriptionView(Context context) : base(context)
        {
            Initialize();
        }

        public ImageDescriptionView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ImageDescriptionView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.ImageDescriptionLayout, this);

            // Injects from this view because the layout was inflated into it as root.
            Cheeseknife.Inject(this, this);
        }
        
        /// <summary>
        /// Takes a dimension resource id, not pixels, and uses it for both width and height, so the
        /// icon is always square. A dimension resolving to 48.6 px gives 48 by 48, because the cast
        /// truncates.
        /// </summary>
        public int SetSize
        {
            set
            {
                var w = (int)Context.Resources.GetDimension(value);
                var h = (int)Context.Resources.GetDimension(value);
                var param = new LayoutParams(w, h);
                ImageView.LayoutParameters = param;
            }
        }

        public string SetText
        {
            get => TitleText.Text;
            set => TitleText.Text = value;
        }

        public ImageViewModel SetImage
        {
            set => ImageView.LoadImage(value);
        }

        /// <summary>
        /// True gives a black background and title with an orange icon. False gives a grayer-dark
        /// background and title with a white icon.
        /// </summary>
        public bool EnabledView
        {
            set
            {
                if (value)
                    EnabledTrue();
                else
                    EnabledFalse();
                
            }
        }

        private void EnabledFalse()
        {
            SetColorBackground = Core.Colors.GrayerDarker.ToNative();
            SetColorText = Core.Colors.GrayerDarker.ToNative();
            SetColorFilterImage = Color.White;
        }

        private void EnabledTrue()
        {
            SetColorBackground = Core.Colors.Black.ToNative();
            SetColorText = Core.Colors.Black.ToNative();
            SetColorFilterImage = Color.Orange;
        }

        /// <summary>
        /// Selected look: orange background, black title and black icon. Setting EnabledView
        /// afterwards overwrites it.
        /// </summary>
        public void IsSelected()
        {
            SetColorBackground = Core.Colors.Orange.ToNative();
            SetColorText = Core.Colors.Black.ToNative();
            SetColorFilterImage = Color.Black;
        }

        public void IsVisible(bool visible)
        {
            Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Inverse of IsVisible: true hides the view and removes it from layout.
        /// </summary>
        public void IsHidden(bool hidden)
        {
            Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        private Color SetColorBackground
        {
            set
            {
                // The background image is made visible before tinting, so any state call shows it.
                BackgroundImg.Visibility = ViewStates.Visible;
                BackgroundImg.SetColorFilter(value);
            }
        }

        public Color SetColorFilterImage
        {
            set => ImageView.SetColorFilter(value);
        }

        private Color SetColorText
        {
            set => TitleText.SetTextColor(value);
        }
    }
}
