/*
 * One estimate row in AgendaDto's list. It has the creation date, appointment date, service,
 * status name and colour, and technician, all as strings.
 */
namespace HouseProject.Core.Dto
{
    public class EstimateAgendaDto
    {
        //Preventivo
        public string quote_id { get; set; }
        public string quote_created { get; set; }
        public string service_name { get; set; }
        public string quote_appointment_date { get; set; }
        public string status_name { get; set; }
        public string status_color { get; set; }
        public string technician_name { get; set; }
    }
}
