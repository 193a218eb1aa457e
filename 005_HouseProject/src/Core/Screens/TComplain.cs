/*
 * Supplies the complaint texts: labels, four complaint types and a list of reasons for each type.
 * Every property reads LanguageManager.SelectedLanguage by key on each access, so nothing is
 * cached here. Every array property builds a new array each time, so a caller may change its copy
 * without affecting later reads. Nothing in this class ties Types to the four reason arrays; they
 * correspond only by name.
 */
using Bss.Core.Lang;

namespace HouseProject.Core.Screens
{
    public static class TComplain
    {
        public static string Title => LanguageManager.SelectedLanguage["complain_title"];
        public static string SendSuccess => LanguageManager.SelectedLanguage["complain_send_success"];
        public static string Type => LanguageManager.SelectedLanguage["complain_type"];
        public static string Reason => LanguageManager.SelectedLanguage["complain_reason"];
        public static string Desc => LanguageManager.SelectedLanguage["complain_desc"];
        public static string Other => LanguageManager.SelectedLanguage["complain_other"];

        public static string TypeTraceability => LanguageManager.SelectedLanguage["complain_type_traceability"];      
        public static string TypeQualityServices => LanguageManager.SelectedLanguage["complain_type_quality_services"];      
        public static string TypeBehavior => LanguageManager.SelectedLanguage["complain_type_behavior"];      
        public static string TypeInvoicingInvoices => LanguageManager.SelectedLanguage["complain_type_invoicing_invoices"];

        /// <summary>
        /// Order is Traceability, QualityServices, Behavior, InvoicingInvoices, so Types[2] is the
        /// behaviour text; any index-based pairing with the reason arrays below depends on keeping
        /// this order.
        /// </summary>
        public static string[] Types => new[]
        {
            TypeTraceability, TypeQualityServices, TypeBehavior, TypeInvoicingInvoices
        };

        public static string TraceabilityNotAvailable => LanguageManager.SelectedLanguage["complain_traceability_not_available"];
        public static string TraceabilityCommitedOtherUsers => LanguageManager.SelectedLanguage["complain_traceability_commited_other_users"];      
        public static string TraceabilityDecline => LanguageManager.SelectedLanguage["complain_traceability_decline"];      
        /// <summary>
        /// Aliases the shared complain_other text, as do QualityServicesOther and BehaviorOther, so
        /// comparing a chosen string to Other matches the last entry of any of these three lists.
        /// </summary>
        public static string TraceabilityOther => Other;
        public static string[] Traceabilitys => new[]
        {
            TraceabilityNotAvailable, TraceabilityCommitedOtherUsers, TraceabilityDecline, TraceabilityOther
        };

        public static string QualityServicesNotSameEstimate => LanguageManager.SelectedLanguage["complain_quality_services_not_same_estimate"];      
        public static string QualityServicesDamage => LanguageManager.SelectedLanguage["complain_quality_services_damage"];      
        public static string QualityServicesOther => Other;
        public static string[] QualityServices => new[]
        {
            QualityServicesNotSameEstimate, QualityServicesDamage, QualityServicesOther
        };

        public static string BehaviorPoorProfessionalism => LanguageManager.SelectedLanguage["complain_behavior_poor_professionalism"];      
        public static string BehaviorImproperImage => LanguageManager.SelectedLanguage["complain_behavior_improper_image"];      
        public static string BehaviorOther => Other;
        public static string[] Behaviors => new[]
        {
            BehaviorPoorProfessionalism, BehaviorImproperImage, BehaviorOther
        };

        public static string InvoicingInvoicesNotSameEstimate => LanguageManager.SelectedLanguage["complain_type_invoicing_invoices_not_same_estimate"];      
        /// <summary>
        /// Has one entry and, unlike the other reason lists, no trailing Other entry.
        /// </summary>
        public static string[] InvoicingInvoices => new[]
        {
            InvoicingInvoicesNotSameEstimate
        };
    }
}
