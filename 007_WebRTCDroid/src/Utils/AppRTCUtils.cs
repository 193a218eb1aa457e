/*
 * Provides static helpers for describing threads, asserting conditions and logging device
 * information.
 */
using Java.Lang;

namespace WebRTC.Droid.Utils
{
    public static class AppRTCUtils
    {
        public static string GetThreadInfo()
        {
            // Yields text such as "@[name=main, id=1]". An unnamed thread gives an empty name,
            // because interpolation writes null as empty.
            return $"@[name={System.Threading.Thread.CurrentThread.Name}, id={System.Threading.Thread.CurrentThread.ManagedThreadId}]";
        }

        public static void AssertIsTrue(bool condition)
        {
            if (!condition)
            {
                // Throws Java's AssertionError rather than a .NET exception type.
                throw new AssertionError("Expected condition to be true");
            }
        }

        public static void LogDeviceInfo(string tag)
        {
            // Writes the SDK level, the release and the build fields as one comma-separated debug
            // line under the given tag.
            Android.Util.Log.Debug(tag, "Android SDK: " + Android.OS.Build.VERSION.SdkInt + ", "
                                   + "Release: " + Android.OS.Build.VERSION.Release + ", "
                                   + "Brand: " + Android.OS.Build.Brand + ", "
                                   + "Device: " + Android.OS.Build.Device + ", "
                                   + "Id: " + Android.OS.Build.Id + ", "
                                   + "Hardware: " + Android.OS.Build.Hardware + ", "
                                   + "Manufacturer: " + Android.OS.Build.Manufacturer + ", "
                                   + "Model: " + Android.OS.Build.Model + ", "
                                   + "Product: " + Android.OS.Build.Product);
        }
    }
}
