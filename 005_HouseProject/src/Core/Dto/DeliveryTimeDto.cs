/*
 * Describes one delivery time option, with a plain description and an _it description. Its visible
 * and deleted markers come as strings, not booleans.
 */
namespace HouseProject.Core.Dto
{
    public class DeliveryTimeDto
    {
        public string delivery_time_option_id { get; set; }
        public string delivery_time_option_description { get; set; }
        public string delivery_time_option_description_it { get; set; }
        public string delivery_time_option_visible { get; set; }
        public string delivery_time_option_deleted { get; set; }
    }
}
