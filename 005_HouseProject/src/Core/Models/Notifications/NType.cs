namespace HouseProject.Core.Models.Notifications
{
    /// <summary>
    /// Notification kinds by name, with the values of <see cref="TypeNotification"/>.
    /// </summary>
    public enum NType
    {
        NORMAL = TypeNotification.General,
        CHAT = TypeNotification.Chat,
        ESTIMATE = TypeNotification.RequestStatusChanged,
        DOCUMENT = TypeNotification.Documents,
        OFFER = TypeNotification.Promotion,
        VIDEO_CALL = TypeNotification.VideoCall,
        ALERT = TypeNotification.Alert
    }
}
