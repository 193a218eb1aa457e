// Stand-in of Android's Context (README: Stand-ins).
namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public virtual string PackageName => PM.PackageManager.Manifest.Package;

        public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;

        public virtual PM.ApplicationInfo ApplicationInfo => PM.PackageManager.Instance.ApplicationInfo;
    }

    public class ContextWrapper : Context
    {
    }
}
