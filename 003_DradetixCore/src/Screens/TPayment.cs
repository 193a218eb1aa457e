/*
 * Localized payment method labels used by ToStringPayment, each looked up in the selected language
 * on every read.
 */
namespace Dradetix.Core.Screens
{
    public class TPayment
    {
        /// <summary>
        /// Keys must match the language resource exactly, spelling included, or the label is not
        /// found.
        /// </summary>
        public static string Cash => LanguageManager.SelectedLanguage["estimate_type_paymant_cash"];
        public static string Debit => LanguageManager.SelectedLanguage["estimate_type_paymant_debit"];
        public static string Credit => LanguageManager.SelectedLanguage["estimate_type_paymant_credit"];
        public static string Paypal => LanguageManager.SelectedLanguage["estimate_type_paymant_paypal"];
        public static string Satispay => LanguageManager.SelectedLanguage["estimate_type_payment_satispay"];
        public static string Bank => LanguageManager.SelectedLanguage["estimate_type_payment_bank"];
    }
}
