// Stand-in of Android.Runtime.ResourceIdManager: the app's resource ids are final here, nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
