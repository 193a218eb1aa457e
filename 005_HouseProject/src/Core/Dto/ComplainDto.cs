/*
 * Body of a report on a quote. report_photo starts as an empty array, so it is not null unless
 * something assigns null.
 */
namespace HouseProject.Core.Dto
{
    public class ComplainDto
    {
        public int quote_id { get; set; }
        public int user_id { get; set; }
        public string report_type { get; set; }
        public string report_reason { get; set; }
        public string report_description { get; set; }
        public string[] report_photo { get; set; } = new string[0];
    }
}
