/*
 * Chat-specific subtype of SimpleNotification that adds no members of its own.
 */
namespace HouseProject.Core.Models.Notifications
{
    public class ChatNotification : SimpleNotification
    {
    }
}
