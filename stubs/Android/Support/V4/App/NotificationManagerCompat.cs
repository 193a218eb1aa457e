// Stand-in of the support library's NotificationManagerCompat: notifications are enabled on the stand-in device.
namespace Android.Support.V4.App
{
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        NotificationManagerCompat()
        {
        }

        public static NotificationManagerCompat From(Android.Content.Context context) => new NotificationManagerCompat();

        public bool AreNotificationsEnabled() => true;
    }
}
