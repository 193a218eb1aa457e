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

        /// <summary>
        /// The date cut down to the precision (Day: midnight of the same day).
        /// </summary>
        public static DateTime TrimDate(this DateTime date, DateTimePrecision precision) => date.Date;

        /// <summary>
        /// Milliseconds since 1970-01-01, the time of day included, the date's own clock.
        /// </summary>
        public static long ToMilliseconds(this DateTime date) => (long)(date - new DateTime(1970, 1, 1)).TotalMilliseconds;

        /// <summary>
        /// Whole years from the birth date to today; 0 without a date.
        /// </summary>
        public static int GetAge(this DateTime? birthDate)
        {
            if (birthDate == null)
                return 0;
            var today = DateTime.Today;
            var age = today.Year - birthDate.Value.Year;
            return birthDate.Value.Date > today.AddYears(-age) ? age - 1 : age;
        }
    }

    public enum DateTimePrecision
    {
        Day
    }
}
