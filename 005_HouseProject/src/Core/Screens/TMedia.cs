/*
 * Media error texts; NeedPermision shares its key with TChat.NeedPermissionsMessage, so both
 * always show the same text.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TMedia
    {
        public static string NeedPermision => LanguageManager.SelectedLanguage["video_call_need_permissions_message"];
        public static string FailedToCreateRoom => LanguageManager.SelectedLanguage["video_call_failed_to_create_room"];
    }
}
