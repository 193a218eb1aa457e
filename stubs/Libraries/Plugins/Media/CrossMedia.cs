// Stand-in of Xam.Plugin.Media: the camera and the gallery hand back the file the device was told to pick.
using System.IO;
using System.Threading.Tasks;
using Android.Device;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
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
                var source = Phone.TakePick();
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
                var source = Phone.TakePick();
                return Task.FromResult(source == null ? null : new MediaFile(source));
            }
        }
    }
}
