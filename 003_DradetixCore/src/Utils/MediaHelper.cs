/*
 * Gets a photo path from the camera or the gallery after asking the user for a source through the
 * registered IMediaDialog. It returns an empty string when the user picks no source or permissions
 * are refused, null when the camera cannot take photos or the media call returns no file, and the
 * file path otherwise. MainApp.IgnoreUpdates stays true while permissions and pickers are active.
 */
using System;
using System.Threading.Tasks;
using Dradetix.Core.Views;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rx.Core.Views;
using Splat;

namespace Dradetix.Core.Utils
{
    public static class MediaHelper
    {
        public static async Task<string> GetPhotoAsync(string directory = "temp", string name = "",
            int maxWidthHeight = -1)
        {
            var sourceType = await Locator.Current.GetService<IMediaDialog>().ShowAsync();
            switch (sourceType)
            {
                case SourceType.None:
                    return "";
            }

            try
            {
                // Set inside try so the finally block clears it on every exit, including early
                // returns and exceptions.
                MainApp.IgnoreUpdates = true;
                if (string.IsNullOrEmpty(name))
                {
                    // A random name ending in .png; the name and directory are used only for
                    // camera captures.
                    name = $"{Guid.NewGuid().ToString()}.png";
                }

                var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                var storageStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage);
                // Both permissions are requested together if either is missing, even when the
                // gallery was chosen.
                if (cameraStatus != PermissionStatus.Granted || storageStatus != PermissionStatus.Granted)
                {
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera,
                        Permission.Storage);
                    cameraStatus = results[Permission.Camera];
                    storageStatus = results[Permission.Storage];
                }

                if (cameraStatus != PermissionStatus.Granted || storageStatus != PermissionStatus.Granted)
                {
                    Locator.Current.GetService<IToast>()
                           .ShowMessage("Autorizzazioni negate", ToastLength.Short);
                    return "";
                }

                switch (sourceType)
                {
                    case SourceType.Camera:
                        if (!CrossMedia.Current.IsTakePhotoSupported)
                        {
                            // Null here, unlike the empty string for refusal, tells the caller
                            // that taking photos is not supported.
                            return null;
                        }

                        var storeOptions = new StoreCameraMediaOptions
                        {
                            Directory = directory,
                            Name = name
                        };

                        // The default of -1, or any value up to 0, keeps the full-size photo; a
                        // positive value bounds width and height.
                        if (maxWidthHeight > 0)
                        {
                            storeOptions.MaxWidthHeight = maxWidthHeight;
                            storeOptions.PhotoSize = PhotoSize.MaxWidthHeight;
                        }

                        return (await CrossMedia.Current.TakePhotoAsync(storeOptions))?.Path;
                    // Any source other than Camera opens the gallery picker, since None has
                    // already returned.
                    default:
                        var pickOptions = new PickMediaOptions();
                        if (maxWidthHeight > 0)
                        {
                            pickOptions.MaxWidthHeight = maxWidthHeight;
                            pickOptions.PhotoSize = PhotoSize.MaxWidthHeight;
                        }

                        pickOptions.SaveMetaData = false;
                        return (await CrossMedia.Current.PickPhotoAsync(pickOptions))?.Path;
                }
            }
            finally
            {
                MainApp.IgnoreUpdates = false;
            }
        }
    }
}
