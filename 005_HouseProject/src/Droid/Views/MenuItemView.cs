/*
 * Non-expandable menu row with a title, a right-hand text and a divider line, inflated from its
 * layout. IsSelected and IsActive color both texts together. A selected row keeps its selection
 * color when IsActive changes.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core;
using Splat;

namespace HouseProject.Droid.Views
{
    public class MenuItemView : LinearLayout
    {
        public Color SelectColor { get; set; } = Colors.Orange.ToNative();

        public Color DefaultColor { get; set; } = Colors.Dark.ToNative();

        public Color InactiveColor { get; set; } = Colors.InactiveColor.ToNative();

        /// <summary>
        /// Both flags start false, but the row starts in DefaultColor, not InactiveColor, until
        /// IsActive is assigned.
        /// </summary>
        bool _isSelected;
        bool _isActive;

        public MenuItemView(Context context) : base(context)
        {
            Initialize();
        }

        public MenuItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MenuItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        [InjectView(Resource.Id.txtMenuTitle)]
        TextView TitleText { get; set; }

        [InjectView(Resource.Id.txtMenuRightText)]
        TextView RightText { get; set; }

        [InjectView(Resource.Id.viewLine)]
        View LineView { get; set; }

        public string Title
        {
            get => TitleText.Text;
            set => TitleText.Text = value;
        }

        public string SubTitle
        {
            get => RightText.Text;
            set => RightText.Text = value;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;

                // Unselecting always restores DefaultColor, even for an inactive row. Assign
                // IsActive again afterwards to get InactiveColor back.
                var color = value ? SelectColor : DefaultColor;

                SetColor(color);
            }
        }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                _isActive = value;

                // The flag is still stored while selected, but the color is left alone so the
                // selection color stays.
                if (IsSelected)
                    return;

                var color = value ? DefaultColor : InactiveColor;

                SetColor(color);
            }
        }

        private void SetColor(Android.Graphics.Color color)
        {
            TitleText.SetTextColor(color);
            RightText.SetTextColor(color);
        }

        private void Initialize()
        {
            View rootView = Inflate(Context, Resource.Layout.MenuItemLayout, this);
            Cheeseknife.Inject(this, rootView);

            // The divider uses the inactive color regardless of the row's state.
            LineView.SetBackgroundColor(Colors.InactiveColor.ToNative());
            SetColor(DefaultColor);
        }
    }
}
