/*
 * Notice channels for deadlines; No is an alias of None.
 */
namespace Dradetix.Core.Models
{
    public enum NoticeType
    {
        None,
        Mail,
        Notification,
        MailAndNotification,
        No = None
    }
}
