/*
 * Supplies the document and deadline screens' labels and validation messages from
 * LanguageManager.SelectedLanguage. Each getter repeats its lookup on every read and caches
 * nothing, so a label follows whichever language is selected at that moment. Key prefixes differ
 * between members: Title reads "documents_title" while TitleDocument reads "document_title". A new
 * or edited entry in the language data must use the exact key string its getter asks for.
 */
namespace HouseProject.Core.Screens
{
    public static class TDocuments
    {
        public static string Title { get => LanguageManager.SelectedLanguage["documents_title"]; }
        public static string DataIssue { get => LanguageManager.SelectedLanguage["documents_data_issue"]; }
        public static string DataExpiration { get => LanguageManager.SelectedLanguage["documents_data_expiration"]; }
        public static string Reminder { get => LanguageManager.SelectedLanguage["documents_reminder"]; }
        public static string Type { get => LanguageManager.SelectedLanguage["documents_type"]; }
        public static string Description { get => LanguageManager.SelectedLanguage["documents_description"]; }
        /// <summary>
        /// The members ending in Document read singular "document_" keys. These are a separate set
        /// from the plural "documents_" keys above, so two labels that look alike can carry
        /// different text.
        /// </summary>
        public static string TitleDocument { get => LanguageManager.SelectedLanguage["document_title"]; }
        public static string TypeDocument { get => LanguageManager.SelectedLanguage["document_type"]; }
        public static string DescriptionDocument { get => LanguageManager.SelectedLanguage["document_description"]; }
        public static string DataIssueDocument { get => LanguageManager.SelectedLanguage["document_data_issue"]; }
        public static string DataExpirationDocument { get => LanguageManager.SelectedLanguage["document_data_expiration"]; }
        public static string DateError { get => LanguageManager.SelectedLanguage["documents_date_error"]; }
        public static string AvvisoError { get => LanguageManager.SelectedLanguage["documents_avviso_error"]; }
        public static string ReminderDocument { get => LanguageManager.SelectedLanguage["document_reminder"]; }
        public static string EmailDocument { get => LanguageManager.SelectedLanguage["document_email"]; }
        public static string NotificationDocument { get => LanguageManager.SelectedLanguage["document_notification"]; }
        public static string FirstReminderDocument { get => LanguageManager.SelectedLanguage["document_first_reminder"]; }
        public static string SecondReminderDocument { get => LanguageManager.SelectedLanguage["document_second_reminder"]; }
        public static string ButtonDocument { get => LanguageManager.SelectedLanguage["document_button"]; }
        public static string DatePickerTitle { get => LanguageManager.SelectedLanguage["document_date_picker_title"]; }
        public static string Document { get => LanguageManager.SelectedLanguage["documents_document"]; }
        public static string HouseAppliance { get => LanguageManager.SelectedLanguage["documents_house_appliance"]; }
        /// <summary>
        /// Details groups the required-field messages and is reached as
        /// TDocuments.Details.RequiredType and similar. Like its parent, it holds no state, only
        /// lookups.
        /// </summary>
        public static class Details
        {
            public static string RequiredType { get =>  LanguageManager.SelectedLanguage["documents_detail_required_type"]; }
            public static string RequiredDescription { get =>  LanguageManager.SelectedLanguage["documents_detail_required_desc"]; }
            public static string RequiredDateEmission { get =>  LanguageManager.SelectedLanguage["documents_detail_required_date_emission"]; }
            public static string RequiredDateDeadline { get =>  LanguageManager.SelectedLanguage["documents_detail_required_date_deadlien"]; }
        }
        /// <summary>
        /// These two notice messages belong to TDocuments itself, not to Details, and both read
        /// keys beginning with "document_notice_".
        /// </summary>
        public static string NoticeRequiredOne{ get => LanguageManager.SelectedLanguage["document_notice_required_one"];}
        public static string NoticeNumberEQH1{ get => LanguageManager.SelectedLanguage["document_notice_notice_nr_eqh_1"];}
    }
}
