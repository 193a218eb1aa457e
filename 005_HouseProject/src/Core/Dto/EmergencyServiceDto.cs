/*
 * Groups an emergency phone number with a list of service items. Each item carries an id, a plain
 * title, an _it title and a logo.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    public class EmergencyServiceItem
    {
        public string item_id { get; set; }
        public string item_title_it { get; set; }
        public string item_title { get; set; }
        public string item_logo { get; set; }
    }

    public class EmergencyServicesDto
    {
        public string emergency_phone_number { get; set; }
        public List<EmergencyServiceItem> list_of_services { get; set; }

    }
}
