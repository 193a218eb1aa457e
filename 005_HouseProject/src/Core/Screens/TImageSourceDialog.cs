/*
 * Supplies the title and the gallery and camera button texts for the photo source dialog, looked
 * up by key on each read.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TImageSourceDialog
    {
        public static string Title => LanguageManager.SelectedLanguage["photo_dialog_title"];
        public static string Gallery => LanguageManager.SelectedLanguage["photo_dialog_gallery_button"];
        public static string Camera => LanguageManager.SelectedLanguage["photo_dialog_camera_button"];
    }
}
