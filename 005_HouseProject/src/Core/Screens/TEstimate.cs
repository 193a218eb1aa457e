/*
 * Groups the estimate texts: top-level labels and buttons, then nested classes for documents,
 * estimate details, states, the rejection dialog, the confirmation dialog and the vote dialog.
 * Each property is a lookup in LanguageManager.SelectedLanguage evaluated on every read, so the
 * text always comes from the single language loaded at startup and nothing is cached here. Several
 * nested classes share names with properties elsewhere in this class, for example the Rejected
 * class and State.Rejected, which read different keys.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TEstimate
    {
        public static string Title => LanguageManager.SelectedLanguage["estimate_title"];
        public static string Price => LanguageManager.SelectedLanguage["estimate_price"];
        public static string Time => LanguageManager.SelectedLanguage["estimate_time"];
        public static string Date => LanguageManager.SelectedLanguage["estimate_date"];
        public static string ChooseDate => LanguageManager.SelectedLanguage["estimate_choose_date"];
        public static string PreviewDoc => LanguageManager.SelectedLanguage["estimate_preview_doc"];
        /// <summary>
        /// The resource key is spelled estimate_type_paymant; the lookup matches the key text, not
        /// the property name, so a resource key with a different spelling would not be found by
        /// this lookup.
        /// </summary>
        public static string Payment => LanguageManager.SelectedLanguage["estimate_type_paymant"];
        public static string Note => LanguageManager.SelectedLanguage["estimate_note"];
        public static string Cancel => LanguageManager.SelectedLanguage["estimate_btn_cancel"];
        /// <summary>
        /// Paired with Cancel but read from its own key, so the two labels can differ per language.
        /// </summary>
        public static string CancelPrev => LanguageManager.SelectedLanguage["estimate_btn_cancel_prev"];
        public static string Confirmation => LanguageManager.SelectedLanguage["estimate_btn_confirmation"];
        public static string Hour => LanguageManager.SelectedLanguage["estimate_hour"];
        public static string AgreementInfo => LanguageManager.SelectedLanguage["estimate_agreement"];
        public static string Complain => LanguageManager.SelectedLanguage["estimate_complain"];
        public static string Pay => LanguageManager.SelectedLanguage["estimate_pay"];
        public static string EmergencyCollateralDamagesNotAccepted => LanguageManager.SelectedLanguage["estimate_emergency_collateral_damages_not_accepted"];
        /// <summary>
        /// The name marks this as a formatted template; the placeholders it carries are defined in
        /// the resource text, not here.
        /// </summary>
        public static string AgreementMessageFormated => LanguageManager.SelectedLanguage["estimate_agreement_message"];

        /// <summary>
        /// Doc, Confirmed and Vote are non-static classes holding only static members, so they can
        /// be instantiated, though an instance exposes nothing.
        /// </summary>
        public class Doc
        {
            public static string Bill => LanguageManager.SelectedLanguage["estimate_doc_bill"];
            /// <summary>
            /// Reads estimate_doc_preview, a different key from the outer PreviewDoc
            /// (estimate_preview_doc).
            /// </summary>
            public static string Preview => LanguageManager.SelectedLanguage["estimate_doc_preview"];
        }

        public static class Info
        {
            public static string Technician => LanguageManager.SelectedLanguage["estimate_info_technician"];
            /// <summary>
            /// Data reads estimate_info_date and Stato reads estimate_info_state; the property
            /// names differ from their keys, so search by key when tracing a text. Each Prev
            /// variant has its own key beside its plain counterpart.
            /// </summary>
            public static string Data => LanguageManager.SelectedLanguage["estimate_info_date"];
            public static string DataPrev => LanguageManager.SelectedLanguage["estimate_info_date_prev"];
            public static string Number => LanguageManager.SelectedLanguage["estimate_info_number"];
            public static string NumberPrev => LanguageManager.SelectedLanguage["estimate_info_number_prev"];
            public static string Stato => LanguageManager.SelectedLanguage["estimate_info_state"];
            /// <summary>
            /// Button text read from estimate_info_btn_vote; unrelated in code to the nested Vote
            /// class below.
            /// </summary>
            public static string Vote => LanguageManager.SelectedLanguage["estimate_info_btn_vote"];
        }

        /// <summary>
        /// State labels are plain lookups; nothing here maps them to status values, so which text
        /// matches which estimate status is decided outside this class.
        /// </summary>
        public static class State
        {
            public static string Request => LanguageManager.SelectedLanguage["estimate_state_request"];
            public static string Sent => LanguageManager.SelectedLanguage["estimate_state_sent"];
            public static string Confirmed => LanguageManager.SelectedLanguage["estimate_state_confirmed"];
            /// <summary>
            /// Distinct from the Rejected class below: this reads estimate_state_rejected, while
            /// RejectedConfirm, RejectedPro and RejectedRequest each read their own keys.
            /// </summary>
            public static string Rejected => LanguageManager.SelectedLanguage["estimate_state_rejected"];
            public static string Done => LanguageManager.SelectedLanguage["estimate_state_done"];
            public static string Assigned => LanguageManager.SelectedLanguage["estimate_state_assigned"];
            public static string Billed => LanguageManager.SelectedLanguage["estimate_state_billed"];
            public static string RejectedConfirm => LanguageManager.SelectedLanguage["estimate_state_rejected_confirm"];
            public static string RejectedPro => LanguageManager.SelectedLanguage["estimate_state_rejected_pro"];
            public static string RejectedRequest => LanguageManager.SelectedLanguage["estimate_state_rejected_request"];
            public static string Inspection => LanguageManager.SelectedLanguage["estimate_state_inspection"];
            public static string Received => LanguageManager.SelectedLanguage["estimate_state_received"];
            public static string CashedTurnover => LanguageManager.SelectedLanguage["estimate_state_cashed_turnover"];
            public static string PaidAndInvoiced => LanguageManager.SelectedLanguage["estimate_state_paid_and_invoiced"];
            public static string Unpaid => LanguageManager.SelectedLanguage["estimate_state_unpaid"];
            public static string UnpaidRevenue => LanguageManager.SelectedLanguage["estimate_state_unpaid_revenue"];
            public static string PaidForBilling => LanguageManager.SelectedLanguage["estimate_state_paid_for_billing"];
            public static string InWorkDradetix => LanguageManager.SelectedLanguage["estimate_state_in_work_dradetix"];
            public static string InProgress => LanguageManager.SelectedLanguage["estimate_state_in_progress"];
        }

        public static class Rejected
        {
            /// <summary>
            /// TitleDialog uses the estimate_rejected_ prefix while OrderTitleDialog reads
            /// estimate_reject_order_title, so the two titles come from unrelated keys.
            /// </summary>
            public static string TitleDialog => LanguageManager.SelectedLanguage["estimate_rejected_title"];
            public static string OrderTitleDialog => LanguageManager.SelectedLanguage["estimate_reject_order_title"];
            public static string Message => LanguageManager.SelectedLanguage["estimate_rejected_message"];
            public static string Subtitle => LanguageManager.SelectedLanguage["estimate_rejected_subtitle"];
            public static string High => LanguageManager.SelectedLanguage["estimate_rejected_high"];
            public static string Late => LanguageManager.SelectedLanguage["estimate_rejected_late"];
            public static string Quote => LanguageManager.SelectedLanguage["estimate_rejected_quote"];
            public static string Rude => LanguageManager.SelectedLanguage["estimate_rejected_rude"];
            public static string Awarded => LanguageManager.SelectedLanguage["estimate_rejected_awarded"];
            public static string Other => LanguageManager.SelectedLanguage["estimate_rejected_other"];
            public static string OtherHint => LanguageManager.SelectedLanguage["estimate_rejected_other_hint"];
            /// <summary>
            /// Not a lookup of its own: it returns TGeneral.Send, so changing the general send text
            /// changes this button too.
            /// </summary>
            public static string But => TGeneral.Send;
            public static string NullReasons => LanguageManager.SelectedLanguage["estimate_rejected_reasons_null"];
            public static string NullText => LanguageManager.SelectedLanguage["estimate_rejected_text_null"];
            public static string LostInterest => LanguageManager.SelectedLanguage["estimate_rejected_lost_interest"];

            public static string AlreadySolved => LanguageManager.SelectedLanguage["estimate_rejected_already_solved"];
        }

        public class Confirmed
        {
            public static string TitleDialog => LanguageManager.SelectedLanguage["estimate_confirmed_title"];
            public static string Message => LanguageManager.SelectedLanguage["estimate_confirmed_message"];
            /// <summary>
            /// The key is spelled estimate_confirmed_paymant_null, with the same spelling that
            /// Payment uses above.
            /// </summary>
            public static string NullPaymant => LanguageManager.SelectedLanguage["estimate_confirmed_paymant_null"];
        }

        public class Vote
        {
            public static string TitleDialog => LanguageManager.SelectedLanguage["estimate_vote_title"];
            /// <summary>
            /// ProfessionalTotalFormated and DradetixTotalFormated read estimate_vote_pro and
            /// estimate_vote_dradetix; the Formated suffix is only in the property names, not the
            /// keys.
            /// </summary>
            public static string ProfessionalTotalFormated => LanguageManager.SelectedLanguage["estimate_vote_pro"];
            public static string DradetixTotalFormated => LanguageManager.SelectedLanguage["estimate_vote_dradetix"];
            public static string Error => LanguageManager.SelectedLanguage["estimate_vote_error"];
            public static string Comment => LanguageManager.SelectedLanguage["estimate_vote_comment"];
            public static string VoteAdded => LanguageManager.SelectedLanguage["estimate_vote_added"];
            public static string VoteNotAdded => LanguageManager.SelectedLanguage["estimate_vote_not_added"];
        }

    }
}
