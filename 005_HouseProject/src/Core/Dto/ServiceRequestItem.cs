/*
 * A selectable service item with a type, an id, a plain title, an _it title and a logo.
 */
using Dradetix.Core;

namespace HouseProject.Core.Dto
{
    public class ServiceRequestItem
    {
        public string item_type { get; set; }
        public string item_id { get; set; }
        public string item_title_it { get; set; }
        public string item_title { get; set; }
        public string item_logo { get; set; }
    }




}
