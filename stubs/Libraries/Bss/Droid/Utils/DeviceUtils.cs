// Stand-in of the framework's device information.
using Android.OS;

namespace Bss.Droid.Utils
{
    public static class DeviceUtils
    {
        /// <summary>
        /// The API level the device runs.
        /// </summary>
        public static int DeviceApi => (int)Build.VERSION.SdkInt;
    }
}
