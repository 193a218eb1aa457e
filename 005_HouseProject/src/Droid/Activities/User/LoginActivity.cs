/*
 * Runs the login screen, which signs in with email and password or with Facebook, offers a
 * password reset dialog and can start registration. The email path validates both fields, shows
 * the loading view and calls UserManager.Instance.Login, which reports back through LoginHandler
 * or OnError. The Facebook path goes through _callbackManager, which is created in OnCreate,
 * registered with the Facebook button in SetupUserInterface and given each activity result first.
 * A successful Facebook login is passed to ViewModel.LoginWithFacebook, which either reports a
 * result to LoginHandler or hands a user to RegisterWithFacebook. A successful login closes the
 * screen with Result.Ok.
 */
using System;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using HouseProject.Core.Screens;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using Bss.Core.Extensions;
using Xamarin.Facebook.Login.Widget;
using HouseProject.Droid.Views;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Dradetix.Core;
using Refit;
using Dradetix.Core.Dto;
using Dradetix.Core.Dialogs;
using Rx.Extensions;
using Xamarin.Facebook;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Models;

namespace HouseProject.Droid.Activities.User
{
    [Activity(ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoginActivity : BaseMenuActivity, IFacebookCallback
    {
        /// <summary>
        /// Request code for the registration started from the Facebook flow; its result is read by
        /// awaiting StartActivityForResultAsync, and OnActivityResult takes no action of its own
        /// for it.
        /// </summary>
        private const int FacebookLoginCode = 13131;
        /// <summary>
        /// Request code for the plain registration started by RegisterBtn, whose result is handled
        /// in OnActivityResult.
        /// </summary>
        private const int RegisterCode = 13132;

        /// <summary>
        /// Facebook SDK callback manager; it must exist before the button registers with it and
        /// before any activity result arrives.
        /// </summary>
        private ICallbackManager _callbackManager;

        [InjectView(Resource.Id.title)]
        private TextView TitleText { get; set; }


        [InjectView(Resource.Id.userEdit)]
        private CustomEditText UserEdit { get; set; }

        [InjectView(Resource.Id.passEdit)]
        private CustomEditText PassEdit { get; set; }

        [InjectView(Resource.Id.loginBtn)]
        private Button LoginBtn { get; set; }

        [InjectView(Resource.Id.forgotPassBtn)]
        private Button ForgotPassBtn { get; set; }

        [InjectView(Resource.Id.facebookLoginBtn)]
        private LoginButton FacebookLoginBtn { get; set; }

        [InjectView(Resource.Id.registerBtn)]
        private Button RegisterBtn { get; set; }

        /// <summary>
        /// Shared view model taken from the UserManager singleton and registered with the activity
        /// in OnCreate.
        /// </summary>
        private UserViewModel ViewModel { get; } = UserManager.Instance.ViewModel;

        /// <summary>
        /// Cancelling the Facebook login is ignored and shows no message.
        /// </summary>
        public void OnCancel()
        {
        }

        public void OnError(Xamarin.Facebook.FacebookException p0)
        {
            ShowToast(TLogin.FailedFacebook, ToastLength.Short);
        }

        public void OnSuccess(Java.Lang.Object p0)
        {
            // Any result that is not a LoginResult is treated as a failed Facebook login.
            if (!(p0 is Xamarin.Facebook.Login.LoginResult result))
            {
                ShowToast(TLogin.FailedFacebook, ToastLength.Short);
                return;
            }

            // Besides the result callback, the view model may call RegisterWithFacebook with a
            // FacebookUserDto.
            ViewModel.LoginWithFacebook(result.AccessToken.Token, (isSuccefull) =>
            {
                if (isSuccefull)
                {
                    // The token is stored only after the server login succeeds.
                    UserManager.Instance.SaveFacebookUser(result.AccessToken.Token, true);
                }

                LoginHandler(isSuccefull);
            }, RegisterWithFacebook);
            // The SDK session is logged out straight away; the token string is already captured by
            // the callback above.
            Xamarin.Facebook.Login.LoginManager.Instance.LogOut();
        }

        /// <summary>
        /// Opens RegisterActivity with register_type 2 and the Facebook details serialized as JSON
        /// under "user"; the token is saved only if registration returns Result.Ok.
        /// </summary>
        private async void RegisterWithFacebook(FacebookUserDto user)
        {
            var intent = new Intent(this, typeof(RegisterActivity));
            intent.PutExtra("register_type", 2);
            var facebookRegister = new FacebookRegisterDto
            {
                user_name = user.user_facebook_name,
                user_email = user.user_facebook_email,
                user_facebook_token = user.user_facebook_token,
                user_facebook_id = user.user_facebook_id
            };

            intent.SetData("user", facebookRegister, DataType.Json);

            var result = await StartActivityForResultAsync(intent, FacebookLoginCode);
            if (result.Item1 == Result.Ok)
            {
                UserManager.Instance.SaveFacebookUser(user.user_facebook_token, true);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _callbackManager = Xamarin.Facebook.CallbackManagerFactory.Create();
            SetContentView(Resource.Layout.activity_login);

            RegisterViewModel(ViewModel);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Facebook results are consumed by the callback manager first; anything it handles
            // goes no further.
            if (_callbackManager.OnActivityResult(requestCode, (int)resultCode, data))
            {
                return;
            }

            if (requestCode == RegisterCode && resultCode == Result.Ok)
            {
                // A completed registration returns its credentials, which prefill the form so the
                // user can log in at once.
                var user = data.GetData<UserModel>("user_model");

                if (user != null)
                {
                    UserEdit.Text = user.Email;
                    PassEdit.Text = user.Password;
                }
            }
        }

        /// <summary>
        /// For API errors the server's message is shown and the error is marked handled before the
        /// base handler runs; if the body cannot be read as a ResponseDto, no toast is shown.
        /// </summary>
        protected override void OnError(AppException ex)
        {
            LoadingView?.Hide();

            if (ex.Exception is ApiException apiEx)
            {
                ex.HasHandle = true;
                try
                {
                    var response = apiEx.GetContentAs<ResponseDto>();
                    ShowToast(response.message, ToastLength.Short);
                }
                catch (Exception)
                {
                }
            }

            base.OnError(ex);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TLogin.Title;

            TitleText.Text = TLogin.SubTitle;

            UserEdit.Hint = TLogin.User;
            // These callbacks drive IsValid, which Login checks before sending anything.
            UserEdit.IsValidCallback = (arg) => arg.IsValidEmail();
            UserEdit.KeyboardType = KeyboardType.Email;
            // Fields are prefilled from the saved login info.
            UserEdit.Text = UserManager.Instance.LoginInfo.UserName;

            PassEdit.Hint = TLogin.Password;
            PassEdit.IsValidCallback = (arg) => !string.IsNullOrEmpty(arg);
            PassEdit.KeyboardType = KeyboardType.Password;
            PassEdit.Text = UserManager.Instance.LoginInfo.Password;

            LoginBtn.Text = TLogin.Login;

            FacebookLoginBtn.SetPadding(20.DpToPixel(), 15.DpToPixel(), 20.DpToPixel(), 15.DpToPixel());
            // The email permission lets the Facebook login read the user's address.
            FacebookLoginBtn.SetReadPermissions(new[] { "email" });
            FacebookLoginBtn.RegisterCallback(_callbackManager, this);

            ForgotPassBtn.Text = TLogin.ForgotPassword;
            RegisterBtn.Text = TLogin.Register;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            // Click subscriptions are disposed together with SubscriptionDisposables.
            LoginBtn.WhenClick(Login)
                .DisposeWith(SubscriptionDisposables);

            ForgotPassBtn.WhenClick(ShowForgotDialog)
                .DisposeWith(SubscriptionDisposables);

            RegisterBtn.WhenClick(() => StartActivityForResult(typeof(RegisterActivity), RegisterCode))
                .DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Shared result handler for email and Facebook login; success finishes the activity,
        /// failure shows a generic error.
        /// </summary>
        private void LoginHandler(bool isSuccefull)
        {
            LoadingView.Hide();
            if (isSuccefull)
            {
                SetResultInternal(Result.Ok);
            }
            else
            {
                ShowToast(TGeneral.GeneralError, ToastLength.Short);
            }
        }

        /// <summary>
        /// Email is checked before password, so only the first invalid field gets a message.
        /// </summary>
        private void Login()
        {
            if (!UserEdit.IsValid)
            {
                ShowToast(TLogin.EmailRequired, ToastLength.Short);
                return;
            }

            if (!PassEdit.IsValid)
            {
                ShowToast(TLogin.PassRequired, ToastLength.Short);
                return;
            }

            LoadingView.Show();
            UserManager.Instance.Login(UserEdit.Text, PassEdit.Text, LoginHandler, OnError);
        }

        /// <summary>
        /// Sets the result and closes the activity in one step.
        /// </summary>
        private void SetResultInternal(Result result)
        {
            SetResult(result);
            Finish();
        }

        private void ShowForgotDialog()
        {
            var editText = new CustomEditText(this);
            editText.EditText.Gravity = GravityFlags.Center;
            editText.EditText.Hint = TLogin.ResetHint;
            editText.IsValidCallback = (arg) => arg.IsValidEmail();

            var sendBtn = DialogButton.SendButton;
            // Keeps the dialog open when input is invalid or the request fails; it is dismissed by
            // hand only on success.
            sendBtn.DismissOnClick = false;
            sendBtn.Action = () =>
            {
                if (!editText.IsValid)
                {
                    ShowToast(TLogin.EmailRequired, ToastLength.Short);
                    return;
                }

                ViewModel.ResetUserPasswordByMail(editText.Text, (succefull) =>
                {

                    var message = succefull ? string.Format(TLogin.PasswordResetSend, editText.Text)
                                                : TGeneral.GeneralError;
                    ShowToast(message, ToastLength.Short);

                    // The dialog is reached through the button's Tag, and only if it is a
                    // DefaultDialog.
                    if (succefull && sendBtn.Tag is Fragments.DefaultDialog dialog)
                    {
                        dialog.Dismiss();
                    }
                });
            };

            ShowDialog(TLogin.ResetPassword, editText, DialogButton.CancelButton, sendBtn);
        }
    }
}
