/*
 * Summary of a service request. It has quote, service, status and professional fields plus a grand
 * total, all as strings and grouped by the inline comments.
 */
namespace HouseProject.Core.Dto
{
    public class ServiceRequestEndDto
    {
        //Preventivo
        public string quote_id { get; set; }
        public string quote_created { get; set; }
        public string quote_serial_nr { get; set; }
        public string quote_type { get; set; }
        public string user_name { get; set; }
        public string delivery_time_option_description_it { get; set; }
        //Servizio
        public string service_name { get; set; }
        /// <summary>
        /// Holds two appointment dates, a general one and a client one, both as strings.
        /// </summary>
        public string quote_appointment_date { get; set; }
        public string quote_client_appointment_date { get; set; }
        public string status_name { get; set; }
        public string status_color { get; set; }
        public string status_name_alias { get; set; }
        //Professionista
        public string professional_name { get; set; }
        //Importo finito
        public string grand_total_price { get; set; }
    }
}
