// Stand-in of the framework's picture picking: the camera or gallery intent and the picture it hands back.
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Bss.Droid.Utils
{
    public static class MediaUtils
    {
        const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";

        /// <summary>
        /// A chooser over the gallery (when allowed) or else the camera.
        /// </summary>
        public static Intent CreatePickImageIntent(Activity activity, string fileName, bool camera, bool gallery)
        {
            var target = gallery
                ? new Intent(Intent.ActionGetContent).SetType("image/*").AddCategory(Intent.CategoryOpenable)
                : new Intent(ActionImageCapture);
            return Intent.CreateChooser(target, null);
        }

        /// <summary>
        /// Copies the picture the result points at (a file:// Uri) to the app's files folder under fileName and
        /// returns that path; null when nothing came back. The stand-in keeps the picture's own size.
        /// </summary>
        public static Task<string> GetUrlFromResult(Activity activity, Result result, Intent data, string fileName, int maxSize)
        {
            var source = data?.Data;
            if (result != Result.Ok || source?.Scheme != "file")
            {
                return Task.FromResult<string>(null);
            }
            var path = Path.Combine(activity.FilesDir.AbsolutePath, fileName);
            File.Copy(source.Path, path, true);
            return Task.FromResult(path);
        }
    }
}
