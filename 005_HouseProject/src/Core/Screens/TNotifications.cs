/*
 * Supplies the notifications screen title, looked up on every read.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TNotifications
    {
        public static string Title => LanguageManager.SelectedLanguage["notifications_title"];
    }
}
