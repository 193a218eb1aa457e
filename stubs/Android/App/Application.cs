// Stand-in of android.app.Application.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; set; }

        internal List<IActivityLifecycleCallbacks> LifecycleCallbacks { get; } = new List<IActivityLifecycleCallbacks>();

        public Application(IntPtr handle, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            LifecycleCallbacks.Add(callback);
        }

        /// <summary>
        /// Has only four of Android's callbacks, with no started, stopped or save-instance-state
        /// calls.
        /// </summary>
        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityDestroyed(Activity activity);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool Debuggable { get; set; }
    }
}
