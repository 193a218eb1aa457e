/*
 * Provides the texts for the service request flow: the request form, the result and end screens,
 * and the emergency request path. Members are grouped in nested static classes, so callers write
 * paths such as TServiceRequest.PK.Next or TServiceRequest.Emergency.Result.Title. Every getter
 * reads LanguageManager.SelectedLanguage when it is called. Result.SubTitle also reads
 * UserViewModel's login state at that moment, which is why the view models namespace is imported.
 */
using HouseProject.Core.ViewModels;

namespace HouseProject.Core.Screens
{
    public static class TServiceRequest
    {
        public static string Title { get => LanguageManager.SelectedLanguage["service_request_title"]; }
        public static string Select { get => LanguageManager.SelectedLanguage["service_request_select"]; }
        public static string Service { get => LanguageManager.SelectedLanguage["service_request_service"]; }
        public static string Artisan { get => LanguageManager.SelectedLanguage["service_request_artisan"]; }
        /// <summary>
        /// UserAddress reads a "user_" key, "user_address_request", although it sits with the
        /// service request labels.
        /// </summary>
        public static string UserAddress { get => LanguageManager.SelectedLanguage["user_address_request"]; }

        /// <summary>
        /// PK holds the labels for the request form's steps. NextRegister is a separate entry from
        /// Next.
        /// </summary>
        public static class PK
        {
            public static string Place { get => LanguageManager.SelectedLanguage["service_request_pk_place"]; }
            public static string Type { get => LanguageManager.SelectedLanguage["service_request_pk_type"]; }
            public static string When { get => LanguageManager.SelectedLanguage["service_request_pk_when"]; }
            public static string Note { get => LanguageManager.SelectedLanguage["service_request_pk_note"]; }
            public static string Foto { get => LanguageManager.SelectedLanguage["service_request_pk_foto"]; }
            public static string Next { get => LanguageManager.SelectedLanguage["service_request_pk_next"]; }
            public static string NextRegister { get => LanguageManager.SelectedLanguage["service_request_pk_next_register"]; }
        }

        public static class Result
        {
            /// <summary>
            /// The template is formatted with exactly one argument. That argument is the user's
            /// user_name when UserViewModel.UserIsLogged is true, or "?" otherwise, so User is read
            /// only when the flag is set. For example, with the template "Hello {0}" the result is
            /// "Hello u1" for a user named u1, or "Hello ?" when logged out. A template that
            /// references {1} or higher throws FormatException.
            /// </summary>
            public static string SubTitle { get => string.Format(LanguageManager.SelectedLanguage["service_request_r_subtitle"], UserViewModel.UserIsLogged ? UserViewModel.User.user_name : "?"); }
            public static string NrRequest { get => LanguageManager.SelectedLanguage["service_request_r_nr_request"]; }
            public static string DateRequest { get => LanguageManager.SelectedLanguage["service_request_r_date_request"]; }
            public static string ServiceRequested { get => LanguageManager.SelectedLanguage["service_request_r_service_requested"]; }
            public static string Footer { get => LanguageManager.SelectedLanguage["service_request_r_footer"]; }
        }
        /// <summary>
        /// End holds the field captions for the final request summary: creation date, appointment
        /// date, service, center, status and price.
        /// </summary>
        public static class End
        {
            public static string TitleScreen { get => LanguageManager.SelectedLanguage["service_request_end_title"]; }
            public static string DateCreated { get => LanguageManager.SelectedLanguage["service_request_end_date_created"]; }
            public static string DateAppointment { get => LanguageManager.SelectedLanguage["service_request_end_date_appointment"]; }
            public static string ServiceName { get => LanguageManager.SelectedLanguage["service_request_end_service_name"]; }
            public static string CenterName { get => LanguageManager.SelectedLanguage["service_request_end_center_name"]; }
            public static string Status { get => LanguageManager.SelectedLanguage["service_request_end_status"]; }
            public static string Price { get => LanguageManager.SelectedLanguage["service_request_end_price"]; }
        }
        /// <summary>
        /// Emergency has its own nested Result class. Inside Emergency the name Result therefore
        /// means Emergency.Result, not TServiceRequest.Result, and code elsewhere must spell out
        /// the full path to reach the right one.
        /// </summary>
        public static class Emergency
        {
            public static string Title { get => LanguageManager.SelectedLanguage["emergency_request_title"]; }
            public static string SubTitle { get => LanguageManager.SelectedLanguage["emergency_request_subtitle"]; }
            public static string SOS { get => LanguageManager.SelectedLanguage["emergency_request_sos"]; }
            public static string H3 { get => LanguageManager.SelectedLanguage["emergency_request_h3"]; }
            public static string H24 { get => LanguageManager.SelectedLanguage["emergency_request_h24"]; }
            /// <summary>
            /// NotLoggedInDescription and FastRegister read keys for the emergency path taken
            /// without a login. FastRegister's key, "emergency_register", has no "_request"
            /// segment.
            /// </summary>
            public static string NotLoggedInDescription { get => LanguageManager.SelectedLanguage["emergency_request_not_logged_in_msg"]; }
            public static string FastRegister { get => LanguageManager.SelectedLanguage["emergency_register"]; }
            public static class Result
            {
                public static string Title { get => LanguageManager.SelectedLanguage["emergency_request_result_title"]; }
                public static string Message { get => LanguageManager.SelectedLanguage["emergency_request_result_msg"]; }
            }

            /// <summary>
            /// Error holds the message read from "emergency_register_error_center", reached as
            /// TServiceRequest.Emergency.Error.Center.
            /// </summary>
            public static class Error
            {
                public static string Center { get => LanguageManager.SelectedLanguage["emergency_register_error_center"]; }
            }
        }
    }
}
