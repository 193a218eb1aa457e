/*
 * Checks and opens notification settings through the current activity. The check asks
 * NotificationManagerCompat whether notifications are enabled for the app. The other method shows
 * an OK/Cancel alert whose OK button opens the app's settings page, and its task completes when
 * the alert closes by any route.
 */
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Dradetix.Core.Screens;
using Dradetix.Core.Services;
using Bss.Core.Extensions;
using Plugin.Permissions;
using static Plugin.CurrentActivity.CrossCurrentActivity;

namespace Dradetix.Droid.Common.Services
{
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// Read on every access, so each call uses whichever activity is current at that moment.
        /// </summary>
        private Context Context => Current.Activity;

        public Task<bool> AreNotificationEnabledAsync()
        {
            var isEnabled =
                NotificationManagerCompat.From(Context).AreNotificationsEnabled();

            return Task.FromResult(isEnabled);
        }

        public Task OpenNotificationSettingsAsync(string title, string message)
        {
            var alert =
                new AlertDialog.Builder(Context)
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetPositiveButton(TDradetixGeneral.Ok.ToTitleCase(), (s, e) => { CrossPermissions.Current.OpenAppSettings(); })
                    .SetNegativeButton(TDradetixGeneral.Cancel.ToTitleCase(), (s, e) => { })
                    .Create();

            alert.Show();
            var tcs = new TaskCompletionSource<int>();
            alert.DismissEvent += (s, e) => { tcs.TrySetResult(0); };

            return tcs.Task;
        }
    }
}
