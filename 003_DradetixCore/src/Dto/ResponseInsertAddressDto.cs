/*
 * Reply to an address insert, holding only the address's numeric id.
 */
namespace Dradetix.Core.Dto
{
    public class ResponseInsertAddressDto
    {
        public int customer_address_id { get; set; }
    }
}
