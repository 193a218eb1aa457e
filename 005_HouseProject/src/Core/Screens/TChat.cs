/*
 * Exposes chat and video-call texts, each looked up by key in the selected language on every read.
 * NeedPermissionsMessage uses the same key as TMedia.NeedPermision, so both show identical text.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TChat
    {
        public static string Title => LanguageManager.SelectedLanguage["chat_history_title"];

        public static string NotificationMessageFormated => LanguageManager.SelectedLanguage["video_call_message_formated"];
        public static string NeedPermissionsTitle => LanguageManager.SelectedLanguage["video_call_need_permissions_title"];
        public static string NeedPermissionsMessage => LanguageManager.SelectedLanguage["video_call_need_permissions_message"];
    }
}
