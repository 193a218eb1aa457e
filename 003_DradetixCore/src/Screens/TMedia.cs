/*
 * Localized prompt, camera and gallery labels for choosing a photo source, read from the selected
 * language on every access.
 */
namespace Dradetix.Core.Screens
{
    public static class TMedia
    {
        public static string ChooseOption => LanguageManager.SelectedLanguage["media_choose_option"];
        public static string Camera => LanguageManager.SelectedLanguage["media_camera"];
        public static string Gallery => LanguageManager.SelectedLanguage["media_gallery"];
    }
}
