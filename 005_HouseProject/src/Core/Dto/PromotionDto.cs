/*
 * Small bodies with integer ids. They cover creating a promotion quote and its response, a payment
 * request by quote id, and a payment response with a redirect URL.
 */
using Dradetix.Core;
using Newtonsoft.Json;
using Dradetix.Core.Dto;

namespace HouseProject.Core.Dto
{
    public class PromotionResponseDto
    {
        public int quote_id { get; set; }
        public string service_name { get; set; }
        public string quote_created { get; set; }
    }
    public class PromotionCreateDto
    {
        public int service_id { get; set; }
        public int promotion_id { get; set; }
        public int user_id { get; set; }
    }

    public class PaymentRequestDto
    {
        public int quote_id { get; set; }
    }

    public class PaymentResponseDto
    {
        public string redirect_url { get; set; }
    }
}
