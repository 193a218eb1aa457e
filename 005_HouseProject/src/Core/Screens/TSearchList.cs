/*
 * Supplies the search list's hint texts and date labels from the selected language on each read.
 * FirstDate and SecondDate are separate entries from Date, each with its own key, so a single-date
 * search and a date-range search can word their labels differently.
 */
namespace HouseProject.Core.Screens
{
    public static class TSearchList
    {
        public static string HintService { get => LanguageManager.SelectedLanguage["search_list_hint_search_service"]; }
        public static string Hint { get => LanguageManager.SelectedLanguage["search_list_hint_search"]; }
        public static string Date { get => LanguageManager.SelectedLanguage["search_list_search_date_text"]; }
        public static string FirstDate { get => LanguageManager.SelectedLanguage["search_list_first_date_text"]; }
        public static string SecondDate { get => LanguageManager.SelectedLanguage["search_list_second_date_text"]; }
    }
}
