// Stand-in of the Java libraries' UI handler (Android's main-looper Handler): where their callbacks run.
using System;
using Android.OS;

namespace JavaSide
{
    static class MainThread
    {
        /// <summary>
        /// Runs on the device's UI thread, or at once (on the caller's thread) when no looper runs.
        /// </summary>
        internal static void Post(Action action)
        {
            if (Looper.MainLooper == null)
            {
                action();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(action);
            }
        }
    }
}
