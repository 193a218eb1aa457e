using Rx.Droid.App;

namespace Dradetix.Droid.Common.Activties
{
    /// <summary>
    /// Base of the app's activities.
    /// </summary>
    public class DradetixBaseActivity : RxAppCompatActivity
    {
        /// <summary>
        /// The application's label from the manifest.
        /// </summary>
        public string GetApplicationName() => ApplicationInfo.LoadLabel(PackageManager);
    }
}
