/*
 * Has the same four string fields as EmergencyResultDto, kept as a separate type.
 */
namespace HouseProject.Core.Dto
{
    public class EstimateResultDto
    {
        public string quote_id { get; set; }
        public string quote_created { get; set; }
        public string quote_service_name { get; set; }
        public string professionist_id { get; set; }
    }
}
