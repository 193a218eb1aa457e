// Stand-in of Plugin.CurrentActivity: follows the app's activities through the lifecycle callbacks.
using Android.App;
using Android.Content;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        class CurrentActivityImplementation : Java.Lang.Object, ICurrentActivity, Application.IActivityLifecycleCallbacks
        {
            Application _application;

            public Activity Activity { get; set; }

            public Context AppContext => _application ?? Application.Context;

            public void Init(Application application)
            {
                _application = application;
                application.RegisterActivityLifecycleCallbacks(this);
            }

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Activity = activity;

            public void OnActivityResumed(Activity activity) => Activity = activity;

            public void OnActivityPaused(Activity activity)
            {
            }

            public void OnActivityDestroyed(Activity activity)
            {
                if (Activity == activity)
                    Activity = null;
            }
        }
    }

    /// <summary>
    /// Lacks the plugin's Init(Activity, Bundle) overload, activity-state event and
    /// wait-for-activity call.
    /// </summary>
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }

        Context AppContext { get; }

        void Init(Application application);
    }
}
