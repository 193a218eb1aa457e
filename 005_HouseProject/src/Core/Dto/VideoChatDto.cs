/*
 * Video call payload with a call flag, room name, sender name and logo, and an alert title.
 */
using Newtonsoft.Json;

namespace HouseProject.Core.Dto
{
    public class VideoChatDto
    {
        public bool video_call { get; set; }
        public string room_name { get; set; }
        public string sender_name { get; set; }
        public string sender_logo { get; set; }
        public string alert_title { get; set; }
    }
}
