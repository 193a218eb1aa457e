/*
 * Holds labels and messages shared across screens: common buttons such as Yes, Save and Cancel,
 * generic errors, login prompts, and the code validation messages. Every getter except AppName
 * looks up the current language's text each time it is read.
 */
namespace HouseProject.Core.Screens
{
    public static class TGeneral
    {
        public static string Yes { get => LanguageManager.SelectedLanguage["general_yes"]; }
        public static string No { get => LanguageManager.SelectedLanguage["general_no"]; }
        public static string Ok { get => LanguageManager.SelectedLanguage["general_ok"]; }
        public static string Done { get => LanguageManager.SelectedLanguage["general_done"]; }
        public static string Clear { get => LanguageManager.SelectedLanguage["general_clear"]; }
        public static string Send { get => LanguageManager.SelectedLanguage["general_send"]; }
        public static string Save { get => LanguageManager.SelectedLanguage["general_save"]; }
        public static string Cancel { get => LanguageManager.SelectedLanguage["general_cancel"]; }
        public static string Close { get => LanguageManager.SelectedLanguage["general_close"]; }
        public static string Confirmation { get => LanguageManager.SelectedLanguage["general_confirmation"]; }
        /// <summary>
        /// GeneralError, NoInternetError and the other messages return the entry's text as stored.
        /// Choosing how to show them, for example in an alert, is left to the caller.
        /// </summary>
        public static string GeneralError { get => LanguageManager.SelectedLanguage["general_error"]; }
        public static string RequiredField { get => LanguageManager.SelectedLanguage["general_field_required"]; }
        public static string NoInfo { get => LanguageManager.SelectedLanguage["general_noinfo"]; }
        public static string NoInternetError { get => LanguageManager.SelectedLanguage["general_no_internet"]; }
        /// <summary>
        /// The Cod messages read "user_" keys, not "general_" keys, even though they sit in this
        /// shared class. Missing, required and the three invalid variants each have their own key.
        /// </summary>
        public static string UserMissingCodFiscal { get => LanguageManager.SelectedLanguage["user_missing_cod_fiscal"]; }
        public static string UserRequiredCodFiscal { get => LanguageManager.SelectedLanguage["user_required_cod_fiscal"]; }
        public static string UserRequiredCodGeneralInvalid { get => LanguageManager.SelectedLanguage["user_required_cod_general_invalid"]; }
        public static string UserRequiredCodVatInvalid { get => LanguageManager.SelectedLanguage["user_required_cod_vat_invalid"]; }
        public static string UserRequiredCodFiscalInvalid { get => LanguageManager.SelectedLanguage["user_required_cod_fiscal_invalid"]; }
        /// <summary>
        /// The getter returns the raw text of "general_field_required_formated" and does no
        /// formatting. Any substitution into it is up to the caller.
        /// </summary>
        public static string RequiredFieldFormated { get => LanguageManager.SelectedLanguage["general_field_required_formated"]; }
        public static string EmailInvalid { get => LanguageManager.SelectedLanguage["general_mail_invalid"]; }
        /// <summary>
        /// AppName is the only member not read from LanguageManager. It stays "Home App" whatever
        /// language is selected.
        /// </summary>
        public static string AppName { get => "Home App"; }
        public static string Updated { get => LanguageManager.SelectedLanguage["general_updated"]; }
        public static string Created { get => LanguageManager.SelectedLanguage["general_created"]; }
        public static string NotLogged { get => LanguageManager.SelectedLanguage["general_not_logged"]; }
        public static string YouNeedToLogin { get => LanguageManager.SelectedLanguage["general_you_need_to_login"]; }
    }
}
