/*
 * Provides labels for the professional detail, technicians, comments and vote screens, each
 * fetched from LanguageManager.SelectedLanguage on every read. The class is not declared static,
 * but all its members are static, so an instance of it holds nothing.
 */
namespace HouseProject.Core.Screens
{
    public class TProfessionals
    {
        public static string Address { get => LanguageManager.SelectedLanguage["professionals_address"]; }
        public static string Phone { get => LanguageManager.SelectedLanguage["professionals_phone"]; }
        public static string Cell { get => LanguageManager.SelectedLanguage["professionals_cell"]; }
        public static string PostalCode { get => LanguageManager.SelectedLanguage["professionals_postalCode"]; }
        public static string City { get => LanguageManager.SelectedLanguage["professionals_city"]; }
        public static string Email { get => LanguageManager.SelectedLanguage["professionals_email"]; }
        public static string Timetable { get => LanguageManager.SelectedLanguage["professionals_timetable"]; }
        public static string Technicians { get => LanguageManager.SelectedLanguage["professionals_technicians"]; }
        public static string Percent { get => LanguageManager.SelectedLanguage["professionals_percent"]; }
        /// <summary>
        /// Comments and Chat read button keys ("professionals_btn_"). CommentTitle below reads the
        /// separate "comments_title" key, so a button caption and a screen heading can differ.
        /// </summary>
        public static string Comments { get => LanguageManager.SelectedLanguage["professionals_btn_comments"]; }
        public static string Chat { get => LanguageManager.SelectedLanguage["professionals_btn_chat"]; }
        public static string Vote { get => LanguageManager.SelectedLanguage["professionals_vote"]; }
        public static string Title { get => LanguageManager.SelectedLanguage["professionals_title"]; }
        /// <summary>
        /// The Tech members read "technicians_" keys rather than "professionals_" keys. Use the
        /// same prefix for any new technician label so it sits with its group in the language data.
        /// </summary>
        public static string TechDescription { get => LanguageManager.SelectedLanguage["technicians_description"]; }

        public static string TechMobile { get => LanguageManager.SelectedLanguage["technicians_mobile"]; }


        public static string TechTitle { get => LanguageManager.SelectedLanguage["technicians_title"]; }
        public static string CommentTitle { get => LanguageManager.SelectedLanguage["comments_title"]; }
        /// <summary>
        /// VoteTitle reads "vote_title", which is independent of the Vote label read from
        /// "professionals_vote".
        /// </summary>
        public static string VoteTitle { get => LanguageManager.SelectedLanguage["vote_title"]; }

    }
}
