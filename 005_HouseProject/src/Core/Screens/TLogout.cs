/*
 * Supplies the logout screen's subtitle and message from the selected language on each read.
 */
namespace HouseProject.Core.Screens
{
    public static class TLogout
    {
        public static string Subtitle { get => LanguageManager.SelectedLanguage["logout_subtitle"]; }
        public static string Message { get => LanguageManager.SelectedLanguage["logout_message"]; }
    }
}
