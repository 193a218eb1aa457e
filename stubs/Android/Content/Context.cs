// Stand-in of Android's Context (README: Stand-ins): resources, files and activity starts go to the stand-in device.
using System;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        public const string AudioService = "audio";

        protected Context()
        {
        }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual string PackageName => PM.PackageManager.Manifest.Package;

        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;

        public virtual PM.ApplicationInfo ApplicationInfo => PM.PackageManager.Instance.ApplicationInfo;

        public virtual Res.Resources Resources => Res.Resources.System;

        public virtual Res.AssetManager Assets => Res.AssetManager.Instance;

        public virtual Java.IO.File FilesDir => new Java.IO.File(Android.Device.Phone.DataDirectory);

        /// <summary>
        /// Any name other than the layout inflater or audio service gives null here, while Android
        /// returns its other system services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == LayoutInflaterService ? Android.Views.LayoutInflater.From(this) : name == AudioService ? Android.Media.AudioManager.Device : null;

        public virtual void StartActivity(Intent intent) => Android.Device.Phone.Activities.Start(intent, this as Android.App.Activity, -1);

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual void StartActivities(Intent[] intents) => Android.Device.Phone.Activities.StartAll(intents);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
