/*
 * Carries a chat participant's id, display name and image reference as strings.
 */
namespace HouseProject.Core.Dto
{
    public class ChatUserDto
    {
        public string user_id { get; set; }
        public string user_name { get; set; }
        public string user_image { get; set; }
    }
}
