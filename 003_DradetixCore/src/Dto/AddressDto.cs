/*
 * An address record: the insert fields plus its numeric address id.
 */
namespace Dradetix.Core.Dto
{
    public class AddressDto : InsertAddressDto
    {
        public int customer_address_id { get; set; }
    }
}
