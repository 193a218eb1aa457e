/*
 * Provides the four home screen labels, each fetched from the selected language by key whenever it
 * is read.
 */
namespace HouseProject.Core.Screens
{
    public static class THome
    {
        public static string Emergency { get => LanguageManager.SelectedLanguage["home_emergency"]; }
        public static string Preventivi { get => LanguageManager.SelectedLanguage["home_preventivi"]; }
        public static string Promotion { get => LanguageManager.SelectedLanguage["home_promotion"]; }
        public static string Scandeze { get => LanguageManager.SelectedLanguage["home_scandeze"]; }
    }
}
