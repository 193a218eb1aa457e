/*
 * Localized notification title and message, looked up in the selected language each time they are
 * read.
 */
namespace Dradetix.Core.Screens
{
    public static class TNotification
    {
        public static string Title => LanguageManager.SelectedLanguage["notification_title"];
        public static string Message => LanguageManager.SelectedLanguage["notification_message"];
		
    }
}
