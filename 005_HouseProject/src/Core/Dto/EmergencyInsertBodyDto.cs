/*
 * Request body for an emergency request, and a result type with the same four string fields as
 * EstimateResultDto.
 */
using System.Collections.Generic;
using Dradetix.Core;

namespace HouseProject.Core.Dto
{
    public class EmergencyInsertBodyDto
    {
        public string quote_delivery_time_id { get; set; }
        public string item_relations { get; set; }
        public string quote_note { get; set; }
        public string user_id { get; set; }
        public string user_name { get; set; }
        public string user_address { get; set; }
        public string user_cap { get; set; }
        public string user_city { get; set; }
        public string user_mobile { get; set; }

        public int quote_user_address_id { get; set; }

        /// <summary>
        /// Starts as an empty list, so images can be added without a null check.
        /// </summary>
        public IList<string> quote_images { get; set; } = new List<string>();
        /// <summary>
        /// Set when each instance is built, by reading DeviceInfo.Current.DeviceID at that moment.
        /// A deserializer that sets the property replaces this value.
        /// </summary>
        public string user_device_id { get; set; } = DeviceInfo.Current.DeviceID;

    }

    public class EmergencyResultDto
    {
        public string quote_id { get; set; }
        public string quote_created { get; set; }
        public string quote_service_name { get; set; }
        public string professionist_id { get; set; }
    }
}
