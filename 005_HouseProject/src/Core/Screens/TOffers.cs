/*
 * Supplies the offers screen labels. The class is not static, but every member is a static lookup
 * into the selected language.
 */
namespace HouseProject.Core.Screens
{
    public class TOffers
    {
        public static string Title { get => LanguageManager.SelectedLanguage["offers_title"]; }
        public static string ButDetails { get => LanguageManager.SelectedLanguage["offers_but_details"]; }
        public static string ButService { get => LanguageManager.SelectedLanguage["offers_but_service"]; }
    }
}
