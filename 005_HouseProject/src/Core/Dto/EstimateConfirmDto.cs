/*
 * Body that confirms an estimate with an appointment date, a payment type and a VAT string.
 */
namespace HouseProject.Core.Dto
{
    public class EstimateConfirmDto
    {
        public string quote_id { get; set; }
        public string quote_client_appointment_date { get; set; }
        public string quote_payment_type { get; set; }
        public string user_vat { get; set; }

        /// <summary>
        /// Get-only with a fixed "yes", so every instance carries that value and callers cannot
        /// change it.
        /// </summary>
        public string quote_client_has_accepted_emergency_collateral_damages { get; } = "yes";
    }
}
