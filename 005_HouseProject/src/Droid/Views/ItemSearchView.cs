/*
 * Search result row with two lines of three text fields each, plus one arrow image per line,
 * inflated from its layout. The TypeModule setter picks a color scheme for all six texts and
 * decides which arrows show. SetColorText recolors the texts by warning type. Both go through
 * SetColorObjects, so whichever runs last wins. The view also stands as its own ReactiveUI view
 * model and holds any non-null ItemSearchView assigned to it.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Models;
using ReactiveUI;
using Splat;

namespace HouseProject.Droid.Views
{
    public class ItemSearchView : LinearLayout, IViewFor<ItemSearchView>
    {
        [InjectView(Resource.Id.txtNrArticle)]
        TextView FirstTop { get; set; }

        [InjectView(Resource.Id.txtDateArticle)]
        public TextView SecondTop { get; set; }

        [InjectView(Resource.Id.txtNameArticle)]
        TextView ThirdTop { get; set; }

        [InjectView(Resource.Id.txtNrWarning)]
        TextView FirstBottom { get; set; }

        [InjectView(Resource.Id.txtDateWarning)]
        TextView SecondBottom { get; set; }

        [InjectView(Resource.Id.txtNameWarning)]
        TextView ThirdBottom { get; set; }

        [InjectView(Resource.Id.imgArrowTop)]
        ImageView ArrowTop { get; set; }

        [InjectView(Resource.Id.imgArrowBottom)]
        ImageView ArrowBottom { get; set; }

        public ItemSearchView(Context context) : base(context)
        {
            Initialize();
        }

        public ItemSearchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ItemSearchView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Inflates into this view, so the injection below can search this view for the ids.
            Inflate(Context, Resource.Layout.SearchHomeLayout, this);

            Cheeseknife.Inject(this, this);
        }

        /// <summary>
        /// Backing field for ViewModel; it stays null until a non-null value is assigned.
        /// </summary>
        ItemSearchView _viewModel;

        public ItemSearchView ViewModel
        {
            get => _viewModel;

            set
            {
                // Null is ignored, so once set the view model can't be cleared.
                if (value == null) return;

                _viewModel = value;
            }
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A value of any other type becomes null through the as cast and is then ignored by
            // the typed setter.
            set => ViewModel = value as ItemSearchView;
        }

        public string TextFirstTop
        {
            get => FirstTop.Text;
            set => FirstTop.Text = value;
        }

        public string TextSecondTop
        {
            get => SecondTop.Text;
            set => SecondTop.Text = value;
        }

        public string TextThirdTop
        {
            get => ThirdTop.Text;
            set => ThirdTop.Text = value;
        }

        public string TextFirstBottom
        {
            get => FirstBottom.Text;
            set => FirstBottom.Text = value;
        }

        public string TextSecondBottom
        {
            get => SecondBottom.Text;
            set => SecondBottom.Text = value;
        }

        public string TextThirdBottom
        {
            get => ThirdBottom.Text;
            set => ThirdBottom.Text = value;
        }

        /// <summary>
        /// Every field is first reset to dark. Normal then colors only the third field of each line
        /// with the given color. Emergency colors all six red and ignores the argument. Any other
        /// type leaves all six dark. For example, Normal with orange turns the two third fields
        /// orange and leaves the other four dark.
        /// </summary>
        public void SetColorText(TypeWarning type, Color color)
        {
            var normalColor = Core.Colors.Dark.ToNative();
            // Default
            SetColorObjects(normalColor, normalColor, normalColor, normalColor, normalColor, normalColor);

            if (type == TypeWarning.Normal)
            {
                ThirdTop.SetTextColor(color);
                ThirdBottom.SetTextColor(color);
            }
            else if (type == TypeWarning.Emergency)
            {
                color = Core.Colors.Red.ToNative();
                SetColorObjects(color, color, color, color, color, color);
            }
        }

        /// <summary>
        /// Write-only. Values not handled by the switch leave the current colors and arrows
        /// unchanged.
        /// </summary>
        public TypeModule TypeModule
        {
            set
            {
                switch (value)
                {
                    // Black first and second fields, orange third fields and both arrows visible.
                    // EmergencyInfo below uses the same scheme.
                    case TypeModule.ServiceInfo:

                        SetColorObjects(
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Orange.ToNative(),
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Orange.ToNative());
                        SetVisibilityObjects(ViewStates.Visible, ViewStates.Visible);

                        break;

                    // Everything dark, with only the top arrow shown.
                    case TypeModule.ServiceList:

                        SetColorObjects(
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(),
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative());
                        SetVisibilityObjects(ViewStates.Visible, ViewStates.Gone);

                        break;

                    // The bottom third field becomes transparent, which hides its text while it
                    // keeps its space.
                    case TypeModule.DocumentsInfo:

                        SetColorObjects(
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Dark.ToNative(),
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Transparent.ToNative());
                        SetVisibilityObjects(ViewStates.Visible, ViewStates.Visible);

                        break;

                    // Same transparent bottom third field as DocumentsInfo, but all other text is
                    // dark and both arrows are hidden.
                    case TypeModule.DocumentsList:

                        SetColorObjects(
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(),
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Transparent.ToNative());
                        SetVisibilityObjects(ViewStates.Gone, ViewStates.Gone);

                        break;

                    case TypeModule.EmergencyInfo:

                        SetColorObjects(
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Orange.ToNative(),
                            Core.Colors.Black.ToNative(), Core.Colors.Black.ToNative(), Core.Colors.Orange.ToNative());
                        SetVisibilityObjects(ViewStates.Visible, ViewStates.Visible);

                        break;

                    // Dark texts with orange third fields, and only the top arrow shown.
                    case TypeModule.EmergencyList:

                        SetColorObjects(
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Orange.ToNative(),
                            Core.Colors.Dark.ToNative(), Core.Colors.Dark.ToNative(), Core.Colors.Orange.ToNative());
                        SetVisibilityObjects(ViewStates.Visible, ViewStates.Gone);

                        break;
                }
            }
        } 

        /// <summary>
        /// Argument order is the top line's first, second and third fields, then the bottom line's
        /// first, second and third.
        /// </summary>
        private void SetColorObjects(Color colorFirstTop, Color colorSecondTop, Color colorThirdTop,
            Color colorFirstBottom, Color colorSecondBottom, Color colorThirdBottom)
        {
            FirstTop.SetTextColor(colorFirstTop);
            SecondTop.SetTextColor(colorSecondTop);
            ThirdTop.SetTextColor(colorThirdTop);

            FirstBottom.SetTextColor(colorFirstBottom);
            SecondBottom.SetTextColor(colorSecondBottom);
            ThirdBottom.SetTextColor(colorThirdBottom);
        }

        /// <summary>
        /// The first argument sets the top arrow and the second sets the bottom arrow.
        /// </summary>
        private void SetVisibilityObjects(ViewStates ArrowTopState, ViewStates ArrowBottomState)
        {
            ArrowTop.Visibility = ArrowTopState;
            ArrowBottom.Visibility = ArrowBottomState;
        }
    }
}
