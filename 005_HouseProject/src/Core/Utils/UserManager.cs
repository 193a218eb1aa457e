/*
 * Keeps the logged-in user state for the app as a singleton. It restores saved credentials at
 * startup, logs in by email and password or by Facebook token, and persists the result.
 * Credentials go to Akavache's Secure cache and the remember-me flag to the UserAccount cache with
 * a 62-day expiry. Init logs in again automatically only when a complete saved login and the flag
 * are both present. A Facebook login is stored under a fixed marker user name with the token in
 * place of the password, and Login recognizes that marker to take the Facebook path.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using Akavache;
using Dradetix.Core;
using Dradetix.Core.Services;
using HouseProject.Core.ViewModels;
using Rx.Extensions;
using Splat;
using LoginMixin = Akavache.LoginMixin;

namespace HouseProject.Core.Utils
{
    public class UserManager
    {
        const string UserStatusKey = "user_status_key";
        const string FacebookUser = "__FACEBOOK__DRADETIX__PRO";

        /// <summary>
        /// Private, so Instance is the only object of this class.
        /// </summary>
        UserManager()
        {

        }


        public static UserManager Instance { get; } = new UserManager();


        public UserViewModel ViewModel { get; } = new UserViewModel(null);

        public LoginInfo LoginInfo { get; private set; } = new LoginInfo("", "");


        public static void Initialize()
        {
            AppBootstrapper.Logger.Write("Initializing user", LogLevel.Info);
            Instance.Init();
        }

        /// <summary>
        /// Metodo utilizzato per la chiamata al logout.
        /// Metodo che effettua il logout dall'app e rimuove le informazioni dell'utente
        /// </summary>
        public void Logout()
        {
            // svuota il model dell'utente
            ViewModel.LogoutUser();
            // effettua il logout registrato all'api
            UserViewModel.Logout();
            // se l'utente ha effettuato il login tramite login facebook allora viene rimosso dalle preferenze l'utente
            if (LoginInfo.UserName == FacebookUser)
            {
                // Only Facebook logins are erased. A normal user's saved credentials stay, but the
                // remember-me flag set to false below stops Init from logging them in again.
                EraseUser();
            }

            UpdateRememberMe(false);

        }

        public LoginType LoginType { get; private set; }

        public bool RememberMe { get; private set; }

        public bool IsLogged { get; private set; }

        /// <summary>
        /// Metodo che si utilizza per effettuare il login con le credenziali salvate
        /// </summary>
        /// <param name="login"></param>
        /// <param name="callback">Valore restituito bool</param>
        public void Login(LoginInfo login, Action<bool> callback = null, bool rememberMe = true)
        {
            Login(login.UserName, login.Password, callback, null, rememberMe);
        }

        /// <summary>
        /// Metodo che si utilizza per effettuare il login con una coppia di stringhe
        /// </summary>
        /// <param name="email"></param>
        /// <param name="pass"></param>
        /// <param name="callback">Valore restituito bool</param>
        public void Login(string email, string pass, Action<bool> callback = null, Action<AppException> error = null, bool rememberMe = true)
        {
            // The marker name means the password argument holds a Facebook token, as saved by
            // SaveFacebookUser and FacebookLogin.
            if (email == FacebookUser)
            {
                FacebookLogin(pass, callback, rememberMe);
                return;
            }

            NormalLogin(email, pass, callback, error, rememberMe);
        }


        /// <summary>
        /// Unlike SaveFacebookUser, this leaves the remember-me flag untouched.
        /// </summary>
        public void SaveUser(string email, string pass)
        {
            LoginType = LoginType.Normal;
            BlobCache.Secure.SaveLogin(email, pass);
        }

        public void SaveFacebookUser(string token, bool rememberMe = true)
        {
            BlobCache.Secure.SaveLogin(FacebookUser, token);
            LoginType = LoginType.Facebook;

            UpdateRememberMe(rememberMe);

        }

        public void EraseUser()
        {
            BlobCache.Secure.EraseLogin();
        }
        #region Helper Methods

        void FacebookLogin(string token, Action<bool> callback = null, bool rememberMe = true)
        {
            ViewModel.LoginWithFacebook(token, succefull =>
            {
                // As in NormalLogin, the callback runs before IsLogged is updated.
                callback?.Invoke(succefull);
                IsLogged = succefull;
                if (!succefull)
                    return;
                LoginType = LoginType.Facebook;
                UpdateRememberMe(rememberMe);

                // LoginInfo is cleared, so the token is not kept there as a password; the token is
                // still saved to the Secure cache below.
                LoginInfo = new LoginInfo("", "");

                BlobCache.Secure.SaveLogin(FacebookUser, token);
            });
        }

        void NormalLogin(string email, string pass, Action<bool> callback = null, Action<AppException> error = null, bool rememberMe = true)
        {
            ViewModel
                .LoginUser(email, pass)
                .Subscribe(succefull =>
                {
                    // The callback runs before IsLogged is updated, so code inside it that reads
                    // IsLogged still sees the previous value.
                    callback?.Invoke(succefull);
                    IsLogged = succefull;
                    if (!succefull)
                        return;

                    LoginType = LoginType.Normal;
                    UpdateRememberMe(rememberMe);

                    LoginInfo = new LoginInfo(email, pass);

                    BlobCache.Secure.SaveLogin(email, pass);

                }, ex =>
                {
                    // Failures of the login call reach only the error callback, wrapped in
                    // AppException; the bool callback is not called.
                    error?.Invoke(new AppException(ex));
                });
        }

        void UpdateRememberMe(bool status)
        {
            // The property changes only after the cache write finishes, so RememberMe can still
            // hold the old value right after this returns.
            BlobCache.UserAccount
                .InsertObject(UserStatusKey, status, TimeSpan.FromDays(62))
                .Subscribe(_ =>
                {
                    RememberMe = status;
                });
        }

        IObservable<bool> GetRememberMe()
        {
            // A missing or expired key makes GetObject fail, and Catch turns that into false.
            return BlobCache.UserAccount
                .GetObject<bool>(UserStatusKey)
                .Catch(Observable.Return<bool>(false));
        }

        void Init()
        {
            var observable = GetRememberMe();

            observable.Subscribe(rememberMe =>
            {
                RememberMe = rememberMe;
                BlobCache.Secure
                    .GetLoginAsync()
                    .Catch(Observable.Return<LoginInfo>(new LoginInfo("", "")))
                    .Subscribe(e =>
                    {
                        LoginInfo = e;
                        // With remember-me off, a saved Facebook login is not retried and is
                        // cleared from LoginInfo. A saved normal login stays in LoginInfo.
                        if (IsValid(e) && RememberMe)
                        {
                            Login(e, null, true);
                        }
                        else
                        {
                            if (e.UserName == FacebookUser)
                            {
                                LoginInfo = new LoginInfo("", "");
                            }
                        }
                    });
            });
        }

        /// <summary>
        /// Both parts must be non-empty, so the empty pair used as the fallback never passes.
        /// </summary>
        static bool IsValid(LoginInfo login) =>
            !string.IsNullOrEmpty(login.UserName) &&
            !string.IsNullOrEmpty(login.Password);
        #endregion
    }
}
