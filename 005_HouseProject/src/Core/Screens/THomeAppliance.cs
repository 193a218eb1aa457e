/*
 * Supplies the home appliance form texts, each read from the selected language by key on every
 * access.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class THomeAppliance
    {
        public static string Title => LanguageManager.SelectedLanguage["home_appliance_title"];
        public static string Type => LanguageManager.SelectedLanguage["home_appliance_type"];
        public static string Brand => LanguageManager.SelectedLanguage["home_appliance_brand"];
        public static string Model => LanguageManager.SelectedLanguage["home_appliance_model"];
        public static string AcquiredDate => LanguageManager.SelectedLanguage["home_appliance_acquired_date"];
        /// <summary>
        /// Reads home_appliance_date_error; the property name, not the key, records that it is for
        /// a date in the future.
        /// </summary>
        public static string FutureDateError => LanguageManager.SelectedLanguage["home_appliance_date_error"];
        public static string Desc => LanguageManager.SelectedLanguage["home_appliance_desc"];
        /// <summary>
        /// PhotoDiscover and PhotoLabel are separate keys for two photo texts.
        /// </summary>
        public static string PhotoDiscover => LanguageManager.SelectedLanguage["home_appliance_photo_discover"];
        public static string PhotoLabel => LanguageManager.SelectedLanguage["home_appliance_photo_label"];
    }
}
