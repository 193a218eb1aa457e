// Stand-in of the maker's string and size helpers.
using System.Globalization;
using System.Text.RegularExpressions;

namespace Bss.Core.Extensions
{
    public static class TextExtensions
    {
        public static bool IsOnlyNumbers(this string text) => text != null && Regex.IsMatch(text, "^[0-9]+$");

        public static string ToTitleCase(this string text) => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);

        /// <summary>
        /// Device-independent pixels to screen pixels.
        /// </summary>
        public static int DpToPixel(this int dp) => (int)(dp * Density + 0.5f);

        // HOOK: screen density (pixels per dp) of the stand-in device; 1.0 until the device reports its own.
        internal static float Density = 1.0f;
    }
}
