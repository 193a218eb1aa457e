/*
 * Exposes the agenda screen labels, each read from the selected language by key on every access.
 */
namespace HouseProject.Core.Screens
{
    public static class TAgenda
    {
        public static string Title { get => LanguageManager.SelectedLanguage["agenda_title"]; }
        public static string Hour { get => LanguageManager.SelectedLanguage["agenda_hour"]; }
    }
}
