/*
 * Android application class whose OnCreate runs once per process before any activity. It
 * initializes current-activity tracking, starts App Center analytics and crash reporting, and runs
 * the Android bootstrapper. Only then does it create the NotificationHandler, which OnTerminate
 * disposes.
 */
using Android.App;
using Android.Runtime;
using HouseProject.Droid.Dialogs;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.CurrentActivity;
namespace HouseProject.Droid
{
    [Application(Debuggable = false)]
    public class App : Application
    {
        private NotificationHandler _notificationHandler;

        /// <summary>
        /// Constructor required by Xamarin.Android to wrap the native application handle.
        /// </summary>
        public App(System.IntPtr handle, JniHandleOwnership transer) : base(handle, transer)
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Android Current Activity for IOS CurrentActivity
            CrossCurrentActivity.Current.Init(this);
            AppCenter.Start("<appcenter-app-secret>",
                   typeof(Analytics), typeof(Crashes));
            AppBootstrapperDroid.Initialize(this);
            // Created last, because its Context property depends on CrossCurrentActivity having
            // been initialized above.
            _notificationHandler = new NotificationHandler();
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            _notificationHandler?.Dispose();
            _notificationHandler = null;
        }
    }
}
