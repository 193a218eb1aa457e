// Stand-in of the OneSignal SDK's notification types.
using System.Collections.Generic;

namespace Com.OneSignal.Abstractions
{
    public delegate void NotificationReceived(OSNotification notification);

    public delegate void NotificationOpened(OSNotificationOpenedResult result);

    public delegate void IdsAvailableCallback(string playerID, string pushToken);

    /// <summary>
    /// Only None exists here; the SDK also offers InAppAlert and Notification.
    /// </summary>
    public enum OSInFocusDisplayOption
    {
        None
    }

    public class OSNotification
    {
        public OSNotificationPayload payload;
    }

    public class OSNotificationOpenedResult
    {
        public OSNotification notification;
    }

    public class OSNotificationPayload
    {
        public string title;

        public string body;

        public Dictionary<string, object> additionalData;
    }
}
