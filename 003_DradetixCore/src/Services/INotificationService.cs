/*
 * Checks whether notifications are enabled and opens the notification settings with a title and
 * message.
 */
using System.Threading.Tasks;

namespace Dradetix.Core.Services
{
    public interface INotificationService
    {
        Task<bool> AreNotificationEnabledAsync();

        Task OpenNotificationSettingsAsync(string title, string message);

    }
}
