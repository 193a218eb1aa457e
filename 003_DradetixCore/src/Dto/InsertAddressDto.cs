/*
 * Address fields for insert requests. The snake_case property names become the form field names,
 * because IClientService posts this type url-encoded. AddressDto extends it with the address id.
 */
namespace Dradetix.Core.Dto
{
    public class InsertAddressDto
    {
        public int customer_user_id { get; set; }
        public string customer_address_name { get; set; }
        public string customer_address_type { get; set; }
        public string customer_address { get; set; }
        public string customer_address_cap { get; set; }
        public string customer_address_city { get; set; }
        public string customer_address_province { get; set; }
        public string customer_address_status { get; set; }
        public string customer_address_country { get; set; }
    }
}
