// Stand-in of Xam.Plugin.Media: the camera and the gallery hand back the file the device was told to pick.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        // HOOK until the Android stand-in has Android.Device.Phone.TakePick(): becomes Android.Device.Phone.TakePick
        internal static Func<string> PickSource = () => null;

        public static IMedia Current { get; } = new MediaImplementation();

        class MediaImplementation : IMedia
        {
            public bool IsTakePhotoSupported => true;

            /// <summary>
            /// The photo is stored as Directory/Name in the pictures folder; null when nothing was
            /// picked (the user cancelled).
            /// </summary>
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                var source = PickSource();
                if (source == null)
                    return Task.FromResult<MediaFile>(null);
                var folder = Path.Combine(Path.GetTempPath(), "Pictures", options.Directory ?? "");
                Directory.CreateDirectory(folder);
                var path = Path.Combine(folder, string.IsNullOrEmpty(options.Name) ? Path.GetFileName(source) : options.Name);
                File.Copy(source, path, true);
                return Task.FromResult(new MediaFile(path));
            }

            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
            {
                var source = PickSource();
                return Task.FromResult(source == null ? null : new MediaFile(source));
            }
        }
    }
}
