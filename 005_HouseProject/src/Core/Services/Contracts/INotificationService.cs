/*
 * Contract for recording a notification event, where the enum picks delivery or reading as the
 * kind.
 */
using System.Reactive;
using Dradetix.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    public enum NotificationType
    {
        DeliveryDate,
        ReadingDate
    }

    public interface INotificationService
    {
        void LogNotification(string notification_id, NotificationType notification_type);
    }
}
