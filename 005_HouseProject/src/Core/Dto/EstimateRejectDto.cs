/*
 * Rejection body that pairs a quote id with a reason string.
 */
namespace HouseProject.Core.Dto
{
    public class EstimateRejectDto
    {
        public string quote_id { get; set; }
        public string quote_rejection_reason { get; set; }
    }
}
