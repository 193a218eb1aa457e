/*
 * Builds one row of an estimate screen: a coloured dot, a bold title and a content area whose kind
 * is chosen by Render. Initialize inflates the layout and injects its parts. Setting Render
 * creates the matching child view, exposes it as CurrentView and places it in either the bottom or
 * the right container, hiding the other. Callers can also set the title text and colour, the dot
 * colour and the right container's clickability.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Models;
using Dradetix.Core.Models;
using Dradetix.Droid.Views;
using ReactiveUI;
using Bss.Core.Extensions;
using Rx.Extensions;
using Dradetix.Droid;
using Bss.Graphics.Drawables;
using Android.Support.V7.Widget;
using HouseProject.Core;
using Android.Text;
using Android.Text.Method;
using Splat;
using Android.Graphics.Drawables;
using HouseProject.Core.ViewModels.MyRequest;
using Android.Graphics;
using HouseProject.Core.Extensions;
using System.Reactive.Disposables;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimateView : RelativeLayout
    {
        View _lineView;

        #region ctr
        public EstimateView(Context context) : base(context)
        {
            Initialize();
        }

        public EstimateView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EstimateView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        #endregion

        Color _colorDot;
        public Color ColorDot
        {
            get => _colorDot;
            set
            {
                _colorDot = value;
                // DotView must already be injected; Initialize injects it before setting the
                // default orange.
                DotView.SetColorFilter(value);
            }
        }

        public string TopName
        {
            get => TxtName.Text;
            set => TxtName.Text = value;
        }

        public void SetTextEnabled(bool textEnabled)
        {
            TxtName.SetTextColor(textEnabled ? Colors.Black.ToNative() : Colors.GrayerDarker.ToNative());

            // Besides the title colour, this toggles whether the right container itself is
            // clickable.
            ViewRight.Clickable = textEnabled;
        }

        EstimateRender _render;
        public EstimateRender Render
        {
            get => _render;
            set
            {
                _render = value;
                SetRender();
            }
        }

        public View CurrentView { get; private set; }

        View _bottomView;
        public View BottomView
        {
            get => _bottomView;
            private set
            {
                // Assigning the same view again is ignored, so it is not added a second time.
                if (_bottomView == value)
                    return;

                _bottomView = value;
                // The view goes into the bottom container and the right one is hidden, so the row
                // shows content in only one of them.
                ViewBottom.AddView(value);
                ViewRight.Visibility = ViewStates.Gone;
            }
        }

        View _rightView;
        public View RightView
        {
            get => _rightView;
            private set
            {
                if (_rightView == value)
                    return;

                _rightView = value;
                ViewRight.AddView(value);
                // The mirror of BottomView: the view is added on the right and the bottom
                // container is hidden.
                ViewBottom.Visibility = ViewStates.Gone;
            }
        }

        void SetRender()
        {
            // The title turns bold for every render kind.
            TxtName.Typeface = MyFont.Bold;
            // Render values not listed here leave CurrentView and both containers unchanged.
            switch (Render)
            {
                case EstimateRender.Info:
                    // Info hides the top divider and stretches the bottom container to full width.
                    DividerAbove.Visibility = ViewStates.Invisible;
                    CurrentView = new EstimateInfoView(Context);
                    BottomView = CurrentView;
                    SetWidthMatchParrentBottomView();
                    break;

                case EstimateRender.Price:
                    CurrentView = new TextBoldView(Context);
                    RightView = CurrentView;
                    break;

                case EstimateRender.Time:
                    CurrentView = new TextBoldView(Context);
                    RightView = CurrentView;
                    break;

                case EstimateRender.Data:
                    var dateView = new EstimateDateView(Context);
                    CurrentView = dateView;
                    RightView = CurrentView;
                    break;

                case EstimateRender.Agreement:
                    var chechBox = new CheckBox(Context);
                    chechBox.SetButtonDrawable(Resource.Drawable.checkbox_selector);
                    CurrentView = chechBox;
                    RightView = chechBox;
                    break;

                case EstimateRender.ChooseData:
                    CurrentView = new EstimateChooseDateView(Context);
                    RightView = CurrentView;
                    break;

                case EstimateRender.Doc:
                    CurrentView = new EstimateImgView(Context);
                    RightView = CurrentView;
                    break;

                case EstimateRender.Paymant:
                    // Payment hides the lower divider.
                    DividerBelow.Visibility = ViewStates.Gone;
                    CurrentView = new EstimatePaymantView(Context);
                    BottomView = CurrentView;
                    break;
            }
        }

        void SetWidthMatchParrentBottomView()
        {
            var layParams = ViewBottom.LayoutParameters;
            layParams.Width = LayoutParams.MatchParent;
            ViewBottom.LayoutParameters = layParams;
        }

        void Initialize()
        {
            Inflate(Context, Resource.Layout.estimate_view, this);
            // In the layout designer the method stops after inflating, so neither injection nor
            // the default dot colour runs there.
            if (IsInEditMode)
                return;

            Cheeseknife.Inject(this, this);
            _lineView = new View(Context);
            // Creates a 30 × 1 dp black line view.
            _lineView.LayoutParameters = new ViewGroup.LayoutParams(30.DpToPixel(), 1.DpToPixel());
            _lineView.SetBackgroundColor(Color.Black);
            ColorDot = Colors.Orange.ToNative();
        }


        [InjectView(Resource.Id.divider_above)]
        LinearLayout DividerAbove { get; set; }
        [InjectView(Resource.Id.divider_below)]
        LinearLayout DividerBelow { get; set; }
        [InjectView(Resource.Id.dot)]
        ImageView DotView { get; set; }
        [InjectView(Resource.Id.txt_name)]
        public TextView TxtName { get; set; }
        [InjectView(Resource.Id.view_bottom)]
        ViewGroup ViewBottom { get; set; }
        [InjectView(Resource.Id.view_right)]
        ViewGroup ViewRight { get; set; }
        [InjectView(Resource.Id.info_button)]
        public ImageButton InfoButton { get; set; }
    }
}
