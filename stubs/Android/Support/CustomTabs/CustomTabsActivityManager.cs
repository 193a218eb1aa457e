// Stand-in of the custom-tabs helper: the stand-in device has no custom-tabs browser, so binding fails.
using Android.App;
using Android.Content;

namespace Android.Support.CustomTabs
{
    public class CustomTabsActivityManager : Java.Lang.Object
    {
        readonly Activity _activity;

        public CustomTabsActivityManager(Activity parentActivity) => _activity = parentActivity;

        public delegate void CustomTabsServiceConnectedDelegate(ComponentName name, CustomTabsClient client);

        public event CustomTabsServiceConnectedDelegate CustomTabsServiceConnected;

        public bool BindService(string packageName = null) => false;

        /// <summary>
        /// Ignores customTabsIntent and starts a plain ACTION_VIEW intent, unlike the real helper,
        /// which opens the page in a custom tab.
        /// </summary>
        public void LaunchUrl(string url, CustomTabsIntent customTabsIntent = null) =>
            _activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
    }

    public class CustomTabsClient : Java.Lang.Object
    {
    }

    public class CustomTabsIntent : Java.Lang.Object
    {
    }
}
