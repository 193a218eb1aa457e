// Stand-in of the Facebook login: the login button signs in the one stand-in user, no network involved.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        internal LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }

        public AccessToken AccessToken { get; }
    }

    public class LoginManager : Java.Lang.Object
    {
        public static LoginManager Instance { get; } = new LoginManager();

        /// <summary>
        /// The token of the signed-in user; null when signed out.
        /// </summary>
        internal AccessToken CurrentAccessToken { get; set; }

        public void LogOut() => CurrentAccessToken = null;
    }
}

namespace Xamarin.Facebook.Login.Widget
{
    public class LoginButton : Button
    {
        /// <summary>
        /// The request code of the SDK's login activity.
        /// </summary>
        internal const int LoginRequestCode = 64206;

        /// <summary>
        /// The access token of the one stand-in user, which the backend stand-in maps to an account.
        /// </summary>
        internal const string StandInToken = "standin-facebook-token";

        CallbackManagerFactory.CallbackManager _callbackManager;

        public LoginButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Text = "Continua con Facebook";
            Click += (sender, e) => _callbackManager?.OnActivityResult(LoginRequestCode, (int)Result.Ok, null);
        }

        internal IList<string> ReadPermissions { get; private set; } = new List<string>();

        public void SetReadPermissions(string[] permissions) => ReadPermissions = permissions;

        /// <summary>
        /// A click signs in and answers the callback through the callback manager, as the SDK's login activity does.
        /// </summary>
        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            _callbackManager = (CallbackManagerFactory.CallbackManager)callbackManager;
            _callbackManager.Register(LoginRequestCode, (result, data) =>
            {
                if (result != Result.Ok)
                {
                    callback.OnCancel();
                    return;
                }
                LoginManager.Instance.CurrentAccessToken = new AccessToken(StandInToken);
                callback.OnSuccess(new LoginResult(LoginManager.Instance.CurrentAccessToken));
            });
        }
    }
}
