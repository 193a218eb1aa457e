/*
 * Holds a technician's name, mobile number, description and image as strings.
 */
namespace HouseProject.Core.Dto
{
    public class TechnicianDto
    {
        public string user_name { get; set; }

        public string user_mobile { get; set; }

        public string user_description { get; set; }

        public string user_image { get; set; }
    }
}
