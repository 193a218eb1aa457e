/*
 * Abstract base holding the type code, logo, title, message and open flag shared by notifications.
 */
namespace Dradetix.Core.Models
{
    public abstract class BaseNotification
    {
        public int Type { get; set; }
        public string Logo { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool IsOpen { get; set; }
    }
}
