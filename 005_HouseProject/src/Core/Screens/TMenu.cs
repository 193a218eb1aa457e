/*
 * Provides the menu labels and the profile submenu entries. All are read from the selected
 * language at the moment of access.
 */
namespace HouseProject.Core.Screens
{
    public static class TMenu
    {
        public static string Home { get => LanguageManager.SelectedLanguage["menu_home"]; }
        public static string Profile { get => LanguageManager.SelectedLanguage["menu_profile"]; }
        public static string MyRequest { get => LanguageManager.SelectedLanguage["menu_my_request"]; }
        public static string Agenda { get => LanguageManager.SelectedLanguage["menu_agenda"]; }
        public static string Offers { get => LanguageManager.SelectedLanguage["menu_offers"]; }
        public static string Register { get => LanguageManager.SelectedLanguage["menu_register"]; }
        public static string Login { get => LanguageManager.SelectedLanguage["menu_login"]; }
        /// <summary>
        /// Logout is uppercased with the invariant culture. It therefore appears in capitals
        /// however the language entry is written and whatever culture the device uses.
        /// </summary>
        public static string Logout { get => LanguageManager.SelectedLanguage["menu_logout"].ToUpperInvariant(); }
        public static string Emergency { get => LanguageManager.SelectedLanguage["menu_emergency"]; }
        public static string QuotationRequest { get => LanguageManager.SelectedLanguage["menu_quotation_request"]; }
        /// <summary>
        /// Every read builds a new five-element array, in this order: personal data, deadlines,
        /// centers, chat, notifications. Code that indexes into it relies on that order. Changing
        /// the returned array has no effect on the next read.
        /// </summary>
        public static string[] ProfileSubItems
        {
            get
            {
                return new[]
                {
                    LanguageManager.SelectedLanguage["menu_personal_data"],
                    LanguageManager.SelectedLanguage["menu_deadlines"],
                    LanguageManager.SelectedLanguage["menu_centers"],
                    LanguageManager.SelectedLanguage["menu_chat"],
                    LanguageManager.SelectedLanguage["menu_notifications"]
                };
            }
        }
    }
}
