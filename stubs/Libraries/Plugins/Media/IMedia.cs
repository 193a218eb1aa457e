// Stand-in of Xam.Plugin.Media's contract and options.
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    /// <summary>
    /// Lacks the plugin's Initialize, camera-availability, pick-support and video members.
    /// </summary>
    public interface IMedia
    {
        bool IsTakePhotoSupported { get; }

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public enum PhotoSize
    {
        Full,
        MaxWidthHeight
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public int? MaxWidthHeight { get; set; }

        public PhotoSize PhotoSize { get; set; }
    }

    public class PickMediaOptions
    {
        public int? MaxWidthHeight { get; set; }

        public PhotoSize PhotoSize { get; set; }

        public bool SaveMetaData { get; set; } = true;
    }
}
