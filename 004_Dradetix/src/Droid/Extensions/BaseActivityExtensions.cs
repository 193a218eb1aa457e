/*
 * Activity helpers for opening a PDF and for letting the user pick or take a photo.
 * GetImageFromPhoneAsync asks for camera and storage permissions and builds a pick-image intent
 * that offers whichever of the two were granted. It then waits for the activity result and turns
 * the returned location into an ImageViewModel for a local file. A refusal of both permissions, a
 * cancel or an empty location ends with null rather than an exception.
 */
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Activties;
using Android.Content;
using Bss.Droid.Utils;
using Android.App;
using System;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Dradetix.Droid.Common.Fragments;

namespace Dradetix.Droid.Extensions
{
    public static class BaseActivityExtensions
    {
        public static void OpenPDF(this Context self, string url, string title = "")
        {
            if (string.IsNullOrWhiteSpace(title))
            {
                // With no usable title, the app's own label is shown instead.
                title = self.ApplicationInfo.LoadLabel(self.PackageManager);
            }

            self.StartActivity(PdfActivity.CreateIntent(self, url, title));
        }

        public static Task<ImageViewModel> GetImageFromPhoneAsync(this DradetixBaseActivity This)
        {
            // A random GUID names the image, so each capture gets its own file name.
            var imgName = $"{Guid.NewGuid().ToString()}.png";
            return This.GetImageFromPhoneAsync(imgName);
        }

        public static async Task<ImageViewModel> GetImageFromPhoneAsync(this DradetixBaseActivity This, string imgName)
        {
            var permissionStatus = PermissionStatus.Unknown;
            var cameraStatus = PermissionStatus.Unknown;

            var results = await CrossPermissions.Current.RequestPermissionsAsync(new Permission[] { Permission.Camera, Permission.Storage });
            cameraStatus = results[Permission.Camera];
            permissionStatus = results[Permission.Storage];

            // The method stops only when both permissions are refused; with one granted, the
            // intent offers just that source.
            if (permissionStatus != PermissionStatus.Granted && cameraStatus != PermissionStatus.Granted)
            {
                This.ShowDialog("Autorizzazioni negate");
                return null;
            }

            var intent = MediaUtils.CreatePickImageIntent(
                This,
                imgName,
                cameraStatus == PermissionStatus.Granted,
                permissionStatus == PermissionStatus.Granted);

            var result = await This.StartActivityForResultAsync(intent, 65514);
            // Item1 is the result code, so a cancel or any result other than Ok gives null.
            if (result.Item1 != Result.Ok)
            {
                return null;
            }

            // Item2, the returned data, is resolved to a file location together with the chosen
            // image name.
            var url = await MediaUtils.GetUrlFromResult(This, result.Item1, result.Item2, imgName, 1500);
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            return new ImageViewModel
            {
                Url = url,
                Storage = StorageType.File,
                DownsampleHeight = 1024,
                DownsampleWidth = 768
            };
        }
    }
}
