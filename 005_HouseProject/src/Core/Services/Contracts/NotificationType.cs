/*
 * Two kinds of notification: one for a reading date and one for a delivery date.
 */
namespace HouseProject.Core.Services.Contracts
{
    public enum NotificationType
    {
        ReadingDate,
        DeliveryDate
    }
}
