// Stand-in of the Facebook SDK core: start, callbacks and the signed-in result.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook
{
    public static class FacebookSdk
    {
        internal static bool IsInitialized { get; private set; }

        /// <summary>
        /// This stub only sets a flag, unlike the Facebook SDK, which also loads the app's Facebook
        /// settings and starts its services here.
        /// </summary>
        public static void SdkInitialize(Context context) => IsInitialized = true;
    }

    public class FacebookException : Exception
    {
    }

    public interface IFacebookCallback
    {
        void OnCancel();

        void OnError(FacebookException error);

        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager
    {
        /// <summary>
        /// Hands an activity result to the callback registered for its request code; false when none is.
        /// </summary>
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new CallbackManager();

        internal sealed class CallbackManager : ICallbackManager
        {
            readonly Dictionary<int, Action<Result, Intent>> _callbacks = new Dictionary<int, Action<Result, Intent>>();

            internal void Register(int requestCode, Action<Result, Intent> callback) => _callbacks[requestCode] = callback;

            public bool OnActivityResult(int requestCode, int resultCode, Intent data)
            {
                if (!_callbacks.TryGetValue(requestCode, out var callback))
                {
                    return false;
                }
                callback((Result)resultCode, data);
                return true;
            }
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        internal AccessToken(string token)
        {
            Token = token;
        }

        public string Token { get; }
    }
}
