/*
 * Request and response bodies for notifications. Each request type has a parameterless constructor
 * and another that fills its ids. NotificationResponseDto describes one notification with a view
 * count and a creation time.
 */
namespace HouseProject.Core.Dto.User
{
    public class NotificationRequestDto
    {
        public NotificationRequestDto()
        {
        }

        public NotificationRequestDto(int userId)
        {
            web_push_notification_receiver_id = userId;
        }

        public int web_push_notification_receiver_id { get; set; }
    }

    public class NotificationReadRequestDto
    {
        public NotificationReadRequestDto()
        {
        }

        /// <summary>
        /// Takes the receiver id first and the notification id second. Both are ints, so passing
        /// them swapped still compiles.
        /// </summary>
        public NotificationReadRequestDto(int web_push_notification_receiver_id,
                                          int web_push_notification_id)
        {
            // this. is needed because the parameters have the same names as the properties.
            this.web_push_notification_receiver_id = web_push_notification_receiver_id;
            this.web_push_notification_id = web_push_notification_id;
        }

        public int web_push_notification_receiver_id { get; set; }
        public int web_push_notification_id { get; set; }
    }

    public class NotificationResponseDto
    {
        public int web_push_notification_id { get; set; }
        public string web_push_notification_title { get; set; }
        public string web_push_notification_content { get; set; }
        public int web_push_notification_receiver_nr_views { get; set; }
        public string created_at { get; set; }
    }
}
