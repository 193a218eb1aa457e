/*
 * Describes a professional as received from the API: contact and address fields as plain strings,
 * slider images, rating details and the services offered. Each service has a type, id, logo and
 * titles. Values such as the postal code and opening time are untyped strings, so callers parse
 * them.
 */
using System.Collections.Generic;
using Dradetix.Core.Dto;

namespace HouseProject.Core.Dto
{
    /// <summary>
    /// Professioanle service dto
    /// </summary>
    public class ProfessionalService
    {
        public string item_type { get; set; }

        public string item_id { get; set; }

        public string item_title_it { get; set; }

        /// <summary>
        /// Kept alongside item_title_it; which of the two is shown is left to callers.
        /// </summary>
        public string item_title { get; set; }

        public string item_logo { get; set; }
    }

    public class ProfessionalDto
    {
        public string user_id { get; set; }

        public string user_name { get; set; }

        public string user_email { get; set; }

        public string user_cap { get; set; }

        public string user_city { get; set; }

        public string user_province { get; set; }

        public string user_state { get; set; }

        public string user_mobile { get; set; }

        public string user_image { get; set; }

        public string user_address { get; set; }

        public string user_region { get; set; }

        public string user_country { get; set; }

        public string user_fixed_phone { get; set; }

        public string professional_opening_time { get; set; }

        public IList<SliderImageDto> slider_images { get; set; }

        public RatingDetails rating_details { get; set; }

        public IList<ProfessionalService> professional_services { get; set; }
    }
}
