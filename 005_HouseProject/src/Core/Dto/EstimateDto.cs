/*
 * Models a full estimate in one payload. EstimateDto is the root and nests the quote header in
 * QuoteDetails, the client in UserInfo, lists of professional and technician records, rating
 * details, and two parallel product lists, each with its own totals. QuoteDetails in turn holds a
 * list of AllProfessionalPaymentsMethods entries. Amounts and dates are kept as strings, so any
 * math or date logic must parse them first.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    /// <summary>
    /// Header data of an estimate: serial numbers, notes, appointment dates, delivery option,
    /// service, status and the chosen payment method name.
    /// </summary>
    public class QuoteDetails
    {
        public string quote_created { get; set; }
        public string quote_serial_nr { get; set; }
        public string quote_estimate_serial_number { get; set; }
        public string quote_note { get; set; }
        public string quote_note_for_client { get; set; }
        public string quote_appointment_date { get; set; }
        public string quote_client_appointment_date { get; set; }
        public string delivery_time_option_description_it { get; set; }
        public string service_name { get; set; }
        public string status_name { get; set; }
        public string status_name_alias { get; set; }
        public string quote_id { get; set; }
        public string quote_work_estimation_time { get; set; }
        public string payment_method_name { get; set; }
        public string quote_type { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null if the payload leaves it out. Code that enumerates
        /// it must check for null first.
        /// </summary>
        public IList<AllProfessionalPaymentsMethods> all_professional_payments_methods { get; set; }

    }

    public class AllProfessionalPaymentsMethods
    {
        public string professionals_payments_method_id { get; set; }
        public string payment_method_name { get; set; }
        public string payment_method_name_alias { get; set; }
        /// <summary>
        /// Shows the method name in brackets. For example, a name of Card gives "[Card]". A null
        /// name gives "[]" because interpolation renders null as empty.
        /// </summary>
        public override string ToString()
        {
            return $"[{payment_method_name}]";
        }
    }

    public class UserInfo
    {
        public string user_name { get; set; }
        public string user_address { get; set; }
        public string user_cap { get; set; }
        public string user_city { get; set; }
        public string user_province { get; set; }
        public string user_fixed_phone { get; set; }
        public string user_mobile { get; set; }
    }

    /// <summary>
    /// Like UserInfo, but adds an id, an image reference and a professional_vat field.
    /// </summary>
    public class ProfessionistData
    {
        public string user_id { get; set; }
        public string user_name { get; set; }
        public string user_address { get; set; }
        public string user_cap { get; set; }
        public string user_city { get; set; }
        public string user_province { get; set; }
        public string user_fixed_phone { get; set; }
        public string user_mobile { get; set; }
        public string user_image { get; set; }
        public string professional_vat { get; set; }
    }

    /// <summary>
    /// Cut-down contact record for a technician: name, mobile and image only.
    /// </summary>
    public class TechnicianData
    {
        public string user_name { get; set; }
        public string user_mobile { get; set; }
        public string user_image { get; set; }

    }

    /// <summary>
    /// total is a single string and stars_values is a list of strings. Nothing here fixes the
    /// list's length or links it to total.
    /// </summary>
    public class RatingDetailsData
    {
        public string total { get; set; }
        public IList<string> stars_values { get; set; }
    }

    /// <summary>
    /// One product line of the quote, where quantity, prices, discounts, VAT and total are strings.
    /// Note that quotes_products_vat and quotes_product_vat are two separate properties.
    /// </summary>
    public class QuoteProduct
    {
        public string quotes_products_product_code { get; set; }
        public string quotes_products_product_description { get; set; }
        public string quotes_products_product_base_unit { get; set; }
        public string quotes_products_quantity { get; set; }
        public string quotes_products_price { get; set; }
        public string quotes_products_price_acq { get; set; }
        public string quotes_products_product_supplier_trade_name { get; set; }
        public string quotes_products_validity_date { get; set; }
        public string quotes_products_discount { get; set; }
        public string quotes_products_vat { get; set; }
        public string quotes_products_custom_discount { get; set; }
        public string quotes_products_total { get; set; }
        public string quotes_product_vat { get; set; }
    }

    /// <summary>
    /// Has the same fields as QuoteProduct but is a separate type, used by the intervention product
    /// list.
    /// </summary>
    public class QuoteInterventionProduct
    {
        public string quotes_products_product_code { get; set; }
        public string quotes_products_product_description { get; set; }
        public string quotes_products_product_base_unit { get; set; }
        public string quotes_products_quantity { get; set; }
        public string quotes_products_price { get; set; }
        public string quotes_products_price_acq { get; set; }
        public string quotes_products_product_supplier_trade_name { get; set; }
        public string quotes_products_validity_date { get; set; }
        public string quotes_products_discount { get; set; }
        public string quotes_products_vat { get; set; }
        public string quotes_products_custom_discount { get; set; }
        public string quotes_products_total { get; set; }
        public string quotes_product_vat { get; set; }
    }

    /// <summary>
    /// Root of the estimate payload. Every reference and list property is null until set.
    /// </summary>
    public class EstimateDto
    {
        public QuoteDetails quote_details { get; set; }
        public UserInfo user_info { get; set; }
        /// <summary>
        /// Both are lists, so code that reads one entry must handle a null or empty list.
        /// </summary>
        public IList<ProfessionistData> professionist_data { get; set; }
        public IList<TechnicianData> technician_data { get; set; }
        public RatingDetailsData rating_details { get; set; }
        public IList<QuoteProduct> quote_products { get; set; }
        /// <summary>
        /// Net, VAT and gross totals for quote_products, as strings.
        /// </summary>
        public string grand_total { get; set; }
        public string grand_total_vat { get; set; }
        public string grand_total_with_vat { get; set; }
        /// <summary>
        /// Second product list with its own three totals, apart from the quote_products totals
        /// above.
        /// </summary>
        public IList<QuoteInterventionProduct> quote_intervention_products { get; set; }
        public string grand_total_intervention { get; set; }
        public string grand_total_vat_intervention { get; set; }
        public string grand_total_with_vat_intervention { get; set; }
        /// <summary>
        /// Set from the payload. Nothing here derives it from the other totals.
        /// </summary>
        public string general_total { get; set; }
    }
}
