/*
 * One promotion record. Title, content, image, discount, dates, colour and service id are strings,
 * and there is a list of SliderImageDto images.
 */
using System.Collections.Generic;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;

namespace HouseProject.Core.Dto
{
    public class OfferDto
    {
        public string promotion_id { get; set; }
        public string promotion_title { get; set; }
        public string promotion_content { get; set; }
        public string promotion_image { get; set; }
        public string promotion_discount { get; set; }
        public string promotion_start_date { get; set; }
        public string promotion_end_date { get; set; }
        public string promotion_discount_color { get; set; }
        public string promotion_service_id { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public IList<SliderImageDto> promotion_images { get; set; }
    }
}
