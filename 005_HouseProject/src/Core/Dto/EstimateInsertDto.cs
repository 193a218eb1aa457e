/*
 * Body that creates an estimate. Unlike EmergencyInsertBodyDto, it leaves quote_images null by
 * default and has no contact or device fields.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    public class EstimateInsertDto
    {
        public string quote_delivery_time_id { get; set; }
        public string user_id { get; set; }
        public string item_relations { get; set; }
        public string quote_note { get; set; }
        public IList<string> quote_images { get; set; }
        public int quote_user_address_id { get; set; }
    }
}
