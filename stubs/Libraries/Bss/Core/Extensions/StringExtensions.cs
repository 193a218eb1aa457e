// Stand-in of the maker's string and size helpers.
using System.Globalization;
using System.Text.RegularExpressions;
using Android.Content.Res;

namespace Bss.Core.Extensions
{
    public static class TextExtensions
    {
        public static bool IsOnlyNumbers(this string text) => text != null && Regex.IsMatch(text, "^[0-9]+$");

        public static string ToTitleCase(this string text) => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);

        /// <summary>
        /// Device-independent pixels to screen pixels.
        /// </summary>
        public static int DpToPixel(this int dp) => (int)(dp * Resources.System.DisplayMetrics.Density + 0.5f);

        /// <summary>
        /// A name, one "@", a domain with a dot; no spaces.
        /// </summary>
        public static bool IsValidEmail(this string text) => text != null && Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }
}
