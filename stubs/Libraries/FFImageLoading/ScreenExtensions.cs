// Stand-in of FFImageLoading's screen size helpers.
using Android.Content.Res;

namespace FFImageLoading.Extensions
{
    public static class ScreenExtensions
    {
        /// <summary>
        /// Device-independent pixels to screen pixels.
        /// </summary>
        public static int DpToPixels(this int dp) => (int)(dp * Resources.System.DisplayMetrics.Density + 0.5f);
    }
}
