// Stand-in of the maker's date helpers.
using System;
using System.Globalization;

namespace Bss.Core.Extensions
{
    public static class DateExtensions
    {
        /// <summary>
        /// Parses with the exact format in the current culture; null when it does not match.
        /// </summary>
        public static DateTime? ToDate(this string text, string format)
        {
            return DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
                ? date
                : (DateTime?)null;
        }

        /// <summary>
        /// Midnight of the same day.
        /// </summary>
        public static DateTime TrimDate(this DateTime date) => date.Date;
    }
}
