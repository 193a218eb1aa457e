/*
 * Extension methods that turn text into numbers and dates, returning a default value instead of
 * throwing when parsing fails.
 */
using System;
using System.Globalization;
using System.Linq;

namespace CommonCore.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Parse el texto a Double, considerando formato de separador de decimales (.|,)
        /// </summary>
        public static double ParseDouble(this string This, NumberStyles numberStyle = NumberStyles.Any)
        {
            // Commas become dots, so "3,5" and "3.5" both give 3.5 under the invariant culture;
            // "1,234.5" becomes "1.234.5", which does not parse and gives 0.
            This = This.Replace(",", ".");

            double result;
            double.TryParse(This,
                            numberStyle,
                            CultureInfo.InvariantCulture,
                            out result);
            return result;
        }

        public static DateTime CustomDateServerParseExact(this string date)
        {
            var result = DateTime.MinValue;
            // Parses with the current culture; on failure the result is DateTime.MinValue.
            DateTime.TryParse(date, out result);
            return result;
		}

        /// <summary>
        /// Same parse, but failure yields null so callers can tell it apart from a parsed date.
        /// </summary>
        public static DateTime? CustomDateServerParseExactNullable(this string date)
        {
            DateTime result;
            bool parsed = DateTime.TryParse(date, out result);
            if (parsed)
            {
                return result;
            }

            return null;
        }
    }
}
