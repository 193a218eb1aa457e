// Stand-in of android.app.Activity: a screen in the device's back stack with Android's lifecycle methods.
using System;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        public Activity()
        {
            Window = new Window(this);
            Title = GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? Content.PM.PackageManager.Manifest.Label;
        }

        public Intent Intent { get; set; }

        public string Title { get; set; }

        public Window Window { get; }

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        public View CurrentFocus => Device.Phone.Windows.FocusedView is View view && Device.WindowManager.RootOf(view) == Window.DecorView ? view : null;

        internal Device.ActivityRecord Record { get; set; }

        public virtual void SetContentView(int layoutResID)
        {
            Window.Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.Decor, true);
        }

        public virtual void SetContentView(View view)
        {
            Window.Decor.RemoveAllViews();
            Window.Decor.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>
        /// Ignores the feature and always returns true, while Android applies the feature and
        /// returns whether it is supported.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper?.IsCurrentThread == true)
            {
                action();
            }
            else
            {
                Device.Phone.Post(action, 0);
            }
        }

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data)
        {
            if (Record != null)
            {
                Record.ResultCode = resultCode;
                Record.ResultData = data;
            }
        }

        public virtual void Finish() => Device.Phone.Activities.Finish(this);

        public void StartActivityForResult(Intent intent, int requestCode) => Device.Phone.Activities.Start(intent, this, requestCode);

        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        public virtual void OnBackPressed() => Finish();

        protected virtual void OnCreate(Bundle savedInstanceState) =>
            Callbacks(c => c.OnActivityCreated(this, savedInstanceState));

        /// <summary>
        /// OnStart and OnStop reach no lifecycle callbacks here, while Android's also report the
        /// activity as started and stopped.
        /// </summary>
        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume() => Callbacks(c => c.OnActivityResumed(this));

        protected virtual void OnPause() => Callbacks(c => c.OnActivityPaused(this));

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy() => Callbacks(c => c.OnActivityDestroyed(this));

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>
        /// OnCreate always gets a null Bundle, so no state is ever restored, unlike Android, which
        /// passes the saved state when it recreates an activity.
        /// </summary>
        internal void PerformCreate() => OnCreate(null);

        internal void PerformStart() => OnStart();

        internal void PerformRestart() => OnRestart();

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformStop() => OnStop();

        internal void PerformDestroy() => OnDestroy();

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        void Callbacks(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in (Application.Context as Application)?.LifecycleCallbacks.ToArray() ?? Array.Empty<Application.IActivityLifecycleCallbacks>())
            {
                call(callback);
            }
        }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }

        public string Label { get; set; }

        public Content.PM.ScreenOrientation ScreenOrientation { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }

        public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }
}
