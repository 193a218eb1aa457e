/*
 * Exposes shared UI strings by looking up fixed keys in the selected language. Each getter indexes
 * the language again on every read, so nothing is cached here and the text always follows
 * LanguageManager.SelectedLanguage. RequiredFieldFormated builds on RequiredField rather than
 * reading its own key.
 */
using Dradetix.Core.Services;

namespace Dradetix.Core.Screens
{
    public static class TDradetixGeneral
    {
        public static string Ok => LanguageManager.SelectedLanguage["general_ok"];
        public static string Clear => LanguageManager.SelectedLanguage["general_clear"];
        public static string Yes => LanguageManager.SelectedLanguage["general_yes"];
        public static string No => LanguageManager.SelectedLanguage["general_no"];
        public static string Send => LanguageManager.SelectedLanguage["general_send"];
        public static string Save => LanguageManager.SelectedLanguage["general_save"];
        public static string Cancel => LanguageManager.SelectedLanguage["general_cancel"];
        public static string Close => LanguageManager.SelectedLanguage["general_close"];
        public static string Confirmation => LanguageManager.SelectedLanguage["general_confirmation"];
        public static string GeneralError => LanguageManager.SelectedLanguage["general_error"];
        public static string NoInternetError => LanguageManager.SelectedLanguage["general_no_internet"];
        public static string NoInfo => LanguageManager.SelectedLanguage["general_noinfo"];
        public static string SyncData => LanguageManager.SelectedLanguage["general_sync_data"];
        public static string RequiredField => LanguageManager.SelectedLanguage["general_field_required"];
        /// <summary>
        /// Appends a composite-format placeholder for use with string.Format; e.g.
        /// string.Format(RequiredFieldFormated, "Name") yields the required-field text followed by
        /// ": Name".
        /// </summary>
        public static string RequiredFieldFormated => RequiredField + ": {0}";
        public static string DatePickerTitle => LanguageManager.SelectedLanguage["general_date_picker_title"];
    }
}
