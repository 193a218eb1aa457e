/*
 * Helpers for strings, dates and booleans. It has a concatenation helper and parse methods that do
 * not throw and fall back to DateTime.MinValue or null. Formatters turn dates back into
 * dd/MM/yyyy-style text, and there are yes/no and 0/1 conversions and regex checks for a password
 * and for phone numbers with an optional +39 or 0039 prefix. The date formatters turn MinValue
 * into an empty string, which matches the MinValue fallback of the parsers.
 */
using HouseProject.Core.Screens;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace HouseProject.Core.Extensions
{
    public static class StringExtensions
    {

        /// <summary>
        /// Joins all arguments in order. No arguments give an empty string, and a null element adds
        /// nothing.
        /// </summary>
        public static string StringBuilder(params string[] list)
        {
            var stringBuilder = new StringBuilder();

            if (list.Length != 0)
            {
                foreach (var s in list)
                {
                    stringBuilder.Append(s);
                }

            }

            return stringBuilder.ToString();
        }


        /// <summary>
        /// Returns true only when text is neither null nor empty. For example, "a" gives true,
        /// while null and "" give false.
        /// </summary>
        public static bool IsNull(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// int.TryParse replaces the -1 with 0 on failure. So "abc", "" and null all give 0, the
        /// same as "0", while "42" gives 42.
        /// </summary>
        public static int ToInt(this string text)
        {
            var num = -1;
            int.TryParse(text, out num);
            return num;
        }

        /// <summary>
        /// Parses with the current culture. Bad or null input gives DateTime.MinValue, because
        /// TryParse sets its out value to MinValue on failure.
        /// </summary>
        public static DateTime CustomDateParse(this string date)
        {

            DateTime dt = DateTime.MinValue;
            DateTime.TryParse(date, out dt);

            return dt;
        }

        /// <summary>
        /// Returns null instead of MinValue when parsing fails.
        /// </summary>
        public static DateTime? CustomDateParseNullable(this string date)
        {

            DateTime dt;
            if (DateTime.TryParse(date, out dt))
            {
                return dt;
            }

            return null;
        }

        /// <summary>
        /// Uses culture-sensitive TryParse with no fixed format, so it behaves the same as
        /// CustomDateParse.
        /// </summary>
        public static DateTime CustomDateServerParseExact(this string date)
        {
            DateTime dt = DateTime.MinValue;
            DateTime.TryParse(date, out dt);
            return dt;
        }

        /// <summary>
        /// Behaves the same as CustomDateParseNullable.
        /// </summary>
        public static DateTime? CustomDateServerParseExactNullable(this string date)
        {

            DateTime dt;
            if (DateTime.TryParse(date, out dt))
            {
                return dt;
            }

            return null;
        }

        /// <summary>
        /// Needs a two-digit day, a two-digit month and a four-digit year, so single-digit day or
        /// month forms fail and give MinValue. The / in the format matches the current culture's
        /// date separator, not always a literal slash.
        /// </summary>
        public static DateTime CustomDateAppParseExact(this string date)
        {
            DateTime dt = DateTime.MinValue;
            DateTime.TryParseExact(date, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt);
            return dt;
        }

        /// <summary>
        /// Failure is found by comparing with MinValue, so input that parses to exactly MinValue
        /// also gives null.
        /// </summary>
        public static DateTime? CustomDateAppParseExactNullable(this string date)
        {
            DateTime dt = DateTime.MinValue;
            DateTime.TryParseExact(date, "dd/MM/yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out dt);
            if (dt != DateTime.MinValue)
            {
                return dt;
            }

            return null;
        }



        //italian date format
        private static CultureInfo ItalianCultureInfo { get; } = new CultureInfo("it-IT");



        /// <summary>
        /// Uses the current culture, so / and : become that culture's date and time separators.
        /// </summary>
        public static string AppDateAndHourToString(this DateTime text)
        {
            return text.ToString("dd/MM/yyyy HH:mm");
        }


        /// <summary>
        /// A run of five M's formats like MMMM, the full month name, which is written in Italian
        /// whatever the device culture.
        /// </summary>
        public static string AppDateMonthToString(this DateTime text) => text.ToString("dd MMMMM yyyy", ItalianCultureInfo);

        /// <summary>
        /// MinValue becomes an empty string. The invariant culture keeps the / as a literal slash.
        /// </summary>
        public static string AppDateToString(this DateTime text)
        {
            return text == DateTime.MinValue ? "" : text.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Nullable overload where null gives "". Unlike the overload above, it uses the current
        /// culture and does not treat MinValue specially.
        /// </summary>
        public static string AppDateToString(this DateTime? text)
        {
            return text == null ? "" : text.Value.ToString("dd/MM/yyyy");
        }

        public static string AppHourToString(this DateTime text)
        {
            return text.ToString("HH:mm");
        }

        public static string AppHourToString(this DateTime? text)
        {
            return text == null ? "" : text.Value.ToString("HH:mm");
        }

        /// <summary>
        /// Uses the same MinValue-to-empty rule as AppDateToString, but adds hours and minutes and
        /// uses the current culture.
        /// </summary>
        public static string AppDateToServer(this DateTime text)
        {
            return text == DateTime.MinValue ? "" : text.ToString("dd/MM/yyyy HH:mm");
        }

        /// <summary>
        /// The texts come from TGeneral.Yes and TGeneral.No in HouseProject.Core.Screens.
        /// </summary>
        public static string GetTextFromBool(this bool val)
        {
            return val ? TGeneral.Yes : TGeneral.No;
        }

        /// <summary>
        /// Only the exact string "0" gives false. Null, "", "1" and "no" all give true.
        /// </summary>
        public static bool ToBool(this string text)
        {
            return text != "0" ? true : false;
        }

        /// <summary>
        /// Compares with "si" after lowering the case and trimming. For example, " SI " gives true
        /// and "yes" gives false, and a null input throws.
        /// </summary>
        public static bool StringToBool(this string text)
        {
            return (text.ToLowerInvariant().Trim() == "si") ? true : false;
        }

        /// <summary>
        /// The reverse of ToBool for 0/1 strings: false gives "0" and true gives "1".
        /// </summary>
        public static string BoolToString(this bool text)
        {
            return text == false ? "0" : "1";
        }

        /// <summary>
        /// Needs one uppercase letter, one non-word character or underscore, and at least 8
        /// characters in all. Lowercase letters and digits are not required. For example,
        /// "ABCDEFG!" passes and "abcdefg!" fails. A null input throws.
        /// </summary>
        public static bool IsValidPassword(this string str)
        {

            return Regex.IsMatch(str, @"^(?=.*[A-Z])(?=.*[\W_]).{8,}");
        }

        /// <summary>
        /// Conditional pattern: input that starts with 0039 must be 13 to 15 digits in all.
        /// Otherwise, input that starts with +39 must have 9 to 11 digits after it, and anything
        /// else must be 9 to 11 digits alone. Spaces or dashes make any form fail.
        /// </summary>
        public static bool IsValidMobile(this string str)
        {
            return Regex.IsMatch(str, @"(?(?=^0039)^\d{13,15}$|((?(?=^\+39)^\+39\d{9,11}$|^\d{9,11}$)))");
        }

        /// <summary>
        /// Accepts 6 to 10 digits only, with no prefix or separators.
        /// </summary>
        public static bool IsValidFixPhone(this string str)
        {
            return Regex.IsMatch(str, @"^\d{6,10}$");
        }
    }
}
