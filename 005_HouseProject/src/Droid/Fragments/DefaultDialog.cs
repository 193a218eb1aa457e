/*
 * Builds and shows a dialog fragment with a logo or picture, a title, an optional plain or HTML
 * message, an optional custom view and up to two buttons. Callers either fill a Builder and call
 * Create, or pass an ImageDialogViewModel to the second constructor. Either way, the values are
 * only copied into properties. OnCreateView picks the layout from _imageDialog. SetupUserInterface
 * copies the properties into the injected views and hides empty parts, and
 * SetupReactiveSubscriptions wires click handlers for the buttons that have models. Button clicks
 * and OnDestroy share _dismissedByClick, so the left action is not also run as a close action.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Dialogs;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Views;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using Java.Lang;
using Rx.Droid.App;
using Rx.Extensions;

namespace HouseProject.Droid.Fragments
{
    public class DefaultDialog : RxSupportDialogFragment
    {
        /// <summary>
        /// Collects settings through chained setters, each returning the same builder. Create
        /// copies every setting into a new dialog, so values set afterwards do not reach a dialog
        /// already created.
        /// </summary>
        public class Builder
        {
            public Builder()
            {
            }
            public string _title { get; protected set; }
            public string _message { get; protected set; }
            public bool _html { get; protected set; }
            public View _customView { get; protected set; }
            public DialogButton _leftBtn { get; protected set; }
            public DialogButton _rightBtn { get; protected set; }
            /// <summary>
            /// Defaults are the resource logo image, dismissal by outside taps, and a centred
            /// message. A builder left untouched yields a logo dialog with no title, no message and
            /// both buttons hidden.
            /// </summary>
            public ImageViewModel _imageViewModel { get; protected set; } = CreateLogoImageView();
            public bool _dismiss_on_touch { get; protected set; } = true;
            public GravityFlags _msg_gravity { get; protected set; } = GravityFlags.Center;
            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }
            public Builder SetHtml(bool html)
            {
                _html = html;
                return this;
            }
            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }
            public Builder SetImageViewModel(ImageViewModel imageViewModel)
            {
                _imageViewModel = imageViewModel;
                return this;
            }
            public Builder SetMessageTextGravity(GravityFlags flag)
            {
                _msg_gravity = flag;
                return this;
            }

            public Builder SetCustomView(View customView)
            {
                _customView = customView;
                return this;
            }

            public Builder SetLeftButton(DialogButton leftBtn)
            {
                _leftBtn = leftBtn;
                return this;
            }
            public Builder SetRightButton(DialogButton rightBtn)
            {
                _rightBtn = rightBtn;
                return this;
            }
            public Builder DismissOnOutsideTouch(bool dismiss)
            {
                _dismiss_on_touch = dismiss;
                return this;
            }

            /// <summary>
            /// The created dialog keeps _imageDialog false, so it inflates the plain layout. Only
            /// the ImageDialogViewModel constructor can select the picture layout.
            /// </summary>
            public DefaultDialog Create()
            {
                return new DefaultDialog
                {
                    Title = _title,
                    Message = _message,
                    Html = _html,
                    CustomView = _customView,
                    LeftButton = _leftBtn,
                    RightButton = _rightBtn,
                    DismissOnOutsideTouch = _dismiss_on_touch,
                    MessageGravity = _msg_gravity,
                    ImageViewModel = _imageViewModel
                };
            }
        }
        /// <summary>
        /// Chooses between the picture layout and the plain layout in OnCreateView. It is set only
        /// by the ImageDialogViewModel constructor.
        /// </summary>
        private bool _imageDialog;
        /// <summary>
        /// Records that a button with DismissOnClick closed the dialog; OnDestroy reads it.
        /// </summary>
        private bool _dismissedByClick;
        /// <summary>
        /// Leaves every property at its type default, so DismissOnOutsideTouch is false and
        /// ImageViewModel is null unless set later.
        /// </summary>
        public DefaultDialog() { }
        /// <summary>
        /// Gives a single Ok button that only dismisses. The image is chosen by priority: LogoImage
        /// first, then Image (the only case that selects the picture layout), then the default
        /// resource logo. For example, a model with both LogoImage and Image set shows the logo in
        /// the plain layout.
        /// </summary>
        public DefaultDialog(ImageDialogViewModel model)
        {
            Title = model.Title;
            Message = model.Message;
            LeftButton = new DialogButton {
                DismissOnClick = true,
                Text = "Ok"
            };
            if (model.LogoImage != null) {
                ImageViewModel = model.LogoImage;
                _imageDialog = false;
                return;
            }
            if (model.Image != null) {
                ImageViewModel = model.Image;
                _imageDialog = true;
                return;
            }
            ImageViewModel = CreateLogoImageView();
            _imageDialog = false;
        }
        public bool Scrollable { get; set; }
        public string Title { get; protected set; }
        public string Message { get; protected set; }
        public ImageViewModel ImageViewModel { get; protected set; }
        public ImageViewModel LogoImageViewModel { get; protected set; }
        public bool Html { get; set; }

        public bool DismissOnOutsideTouch { get; set; }

        public GravityFlags MessageGravity { get; protected set; }

        public View CustomView { get; protected set; }

        public DialogButton LeftButton { get; set; }
        public DialogButton RightButton { get; set; }

        [InjectView(Resource.Id.sc_root)] View RootView { get; set; }
        [InjectView(Resource.Id.iv_logo)] CustomImageView LogoImage { get; set; }
        [InjectView(Resource.Id.tv_title)] TextView TitleText { get; set; }
        [InjectView(Resource.Id.tv_message)] TextView MessageText { get; set; }
        [InjectView(Resource.Id.fl_container)] FrameLayout ContentView { get; set; }
        [InjectView(Resource.Id.btn_left)] Button LeftBtn { get; set; }
        [InjectView(Resource.Id.btn_right)] Button RightBtn { get; set; }
        /// <summary>
        /// Returns 0 because the layout is inflated directly in OnCreateView.
        /// </summary>
        public override int ContentId => 0;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment framework attaches the returned view
            // itself.
            return inflater.Inflate(_imageDialog? Resource.Layout.dialog_default_pic : Resource.Layout.dialog_default, container, false);
        }

        public override void SetupUserInterface()
        {
            base.SetupUserInterface();
            // Wrapping happens only when a custom view is present; a dialog with only text stays
            // unwrapped.
            if (Scrollable && CustomView != null) AddScroll();
            LogoImage.ViewModel = ImageViewModel;
            TitleText.Typeface = MyFont.Bold;
            MessageText.Typeface = MyFont.Regular;
            TitleText.Text = Title;
            // HTML messages go through SetHtml; otherwise Message is shown as literal text.
            if (Html) MessageText.SetHtml(Message);
            else MessageText.Text = Message;
            MessageText.Gravity = MessageGravity;
            // Applied to the Android dialog here, once it exists. When false, outside taps do
            // nothing and OnDestroy treats closing as a left-button press.
            Dialog.SetCanceledOnTouchOutside(DismissOnOutsideTouch);
            
            //content
            if (Message.IsNullOrEmpty()) MessageText.Visibility = ViewStates.Gone;
            // The custom view goes into the fl_container frame, in addition to any message text.
            if (CustomView != null) ContentView.AddView(CustomView);

          
            //buttons
            SetupButton(LeftBtn, LeftButton?.Text);
            SetupButton(RightBtn, RightButton?.Text);

            
        }

        public override void SetupReactiveSubscriptions(CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);

            // Only buttons with a model get a click handler. A model with empty text is still
            // wired, but its button is hidden.
            if (LeftButton != null) SetupButton(LeftBtn, LeftButton);
            if (RightButton != null) SetupButton(RightBtn, RightButton);
        }

        void SetupButton(Button btn, string title)
        {
            btn.Tag = this;
            if (!string.IsNullOrEmpty(title))
                btn.Text = title;
            else
                btn.Visibility = ViewStates.Gone;
        }

        void SetupButton(Button btn, DialogButton model)
        {
            // The action runs before dismissal. For a dismissing button the action is then
            // cleared, so the same DialogButton cannot fire it again; a non-dismissing button runs
            // its action on every tap.
            btn.WhenClick(() => {
                model.Action?.Invoke();
                if (model.DismissOnClick) {
                    // Set before Dismiss so that OnDestroy sees the dialog was closed by a click.
                    _dismissedByClick = true;
                    Dismiss();
                    model.Action = null;
                }
            })
                .DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// When outside taps cannot dismiss, destroying the dialog counts as the left button, so
        /// its action runs unless a dismissing click already closed the dialog.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            if (!DismissOnOutsideTouch && !_dismissedByClick) LeftButton?.Action?.Invoke();
        }

        void AddScroll()
        {
            // Moves RootView out of its parent into a NestedScrollView and puts the scroll view
            // back at index 0 with zero height and weight 1. In a vertical LinearLayout parent,
            // this makes it take the space left by sibling views, and FillViewport stretches short
            // content to that height. RootView must have a ViewGroup parent.
            NestedScrollView scrollView = new NestedScrollView(Context);
            ViewGroup parent = RootView.Parent as ViewGroup;
            parent.RemoveView(RootView);
            scrollView.AddView(RootView);
            scrollView.FillViewport = true;
            parent.AddView(scrollView, 0, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0){Weight = 1});
        }

        /// <summary>
        /// Points at the ic_menu_logo drawable in the app resources; each builder or dialog gets
        /// its own instance.
        /// </summary>
        static ImageViewModel CreateLogoImageView() => new ImageViewModel {Storage = StorageType.Resources, Url = "ic_menu_logo"};
    }
}
