/*
 * Converts System.Drawing colors to Android colors, or to a single-color ColorStateList, by
 * passing the packed ARGB integer straight through.
 */
using Android.Content.Res;
using Android.Graphics;

namespace Dradetix.Droid.Extensions
{
    public static class ColorExtensions
    {
        public static Color ToAndroidColor(this System.Drawing.Color color)
        {
            return new Color(color.ToArgb());
        }

        public static ColorStateList ToAndroidColorList(this System.Drawing.Color color)
        {
            return ColorStateList.ValueOf(new Color(color.ToArgb()));
        }
    }
}
