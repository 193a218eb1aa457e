/*
 * Declares a single method that logs a notification by its identifier and NotificationType.
 */
namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Notification service.
    /// </summary>
    public interface INotificationService
    {
        void LogNotification(string notification_id, NotificationType notification_type);
    }
}
