/*
 * Provides the login and password-reset screen texts, each looked up in
 * LanguageManager.SelectedLanguage on every read.
 */
namespace HouseProject.Core.Screens
{
    public static class TLogin
    {
        public static string Title { get => LanguageManager.SelectedLanguage["login_title"]; }
        public static string SubTitle { get => LanguageManager.SelectedLanguage["login_subtitle"]; }
        public static string User { get => LanguageManager.SelectedLanguage["login_user"]; }
        public static string Password { get => LanguageManager.SelectedLanguage["login_password"]; }
        /// <summary>
        /// The key "login_static_password" does not follow the property name. When editing the
        /// language data, find entries by the key written here, not by the property name.
        /// </summary>
        public static string ForgotPassword { get => LanguageManager.SelectedLanguage["login_static_password"]; }
        public static string Login { get => LanguageManager.SelectedLanguage["login_access"]; }
        public static string Register { get => LanguageManager.SelectedLanguage["login_register"]; }
        public static string ResetPassword { get => LanguageManager.SelectedLanguage["login_reset_password"]; }
        public static string ResetHint { get => LanguageManager.SelectedLanguage["login_reset_hint"]; }
        public static string PassRequired { get => LanguageManager.SelectedLanguage["login_pass_required"]; }
        public static string EmailRequired { get => LanguageManager.SelectedLanguage["login_email_required"]; }
        public static string FailedFacebook { get => LanguageManager.SelectedLanguage["login_failed_facebook"]; }
        /// <summary>
        /// The text of "login_format_mail_send" is returned unformatted. Filling in any value is
        /// the caller's job.
        /// </summary>
        public static string PasswordResetSend { get => LanguageManager.SelectedLanguage["login_format_mail_send"]; }
    }
}
