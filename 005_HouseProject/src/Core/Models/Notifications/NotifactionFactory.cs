/*
 * Turns the key/value extras of a push message, plus its title and body, into a typed notification
 * object. FromDictionary delegates to FromDictionaryInternal, which checks for keys in a fixed
 * order: alert_id, sender_id, estimate_id, document_id, promotion_id, then video_call. It returns
 * a notification for the first key found, and otherwise falls back to a CustomNotification of type
 * NORMAL. FromDictionary then copies professionist_logo into Logo on whichever subtype was chosen.
 */
using System.Collections.Generic;
using Dradetix.Core.Models;

namespace HouseProject.Core.Models.Notifications
{
    public static class NotifactionFactory
    {
        public static BaseNotification FromDictionary(
            IDictionary<string, object> extra,
            string title = "",
            string body = "")
        {
            // Null only when extra itself is null, so the logo step below always has an object to
            // write to.
            var result = FromDictionaryInternal(extra, title, body);
            if (result == null)
                return null;

            if (extra.ContainsKey("professionist_logo")) result.Logo = extra["professionist_logo"].ToString();

            return result;
        }

        private static BaseNotification FromDictionaryInternal(
            IDictionary<string, object> extra,
            string title = "",
            string body = "")
        {
            if (extra == null)
                return null;

            // Key order sets precedence: extras holding both alert_id and sender_id become an
            // alert. The null-conditional turns a null alert_id value into a null AlertId instead
            // of throwing.
            if (extra.ContainsKey("alert_id"))
                return new AlertNotification(extra["alert_id"]?.ToString())
                {
                    Title = title,
                    Message = body
                };

            if (extra.ContainsKey("sender_id"))
            {
                var id = 0;

                // TryParse leaves id at 0 when the text is not an integer, e.g. "42" gives Id 42
                // while "12a" gives Id 0.
                int.TryParse(extra["sender_id"].ToString(), out id);
                return new SimpleNotification
                {
                    Type = (int)NType.CHAT,
                    Id = id,
                    Title = title,
                    Message = body
                };
            }

            if (extra.ContainsKey("estimate_id"))
            {
                var id = 0;

                int.TryParse(extra["estimate_id"].ToString(), out id);
                return new SimpleNotification
                {
                    Type = (int)NType.ESTIMATE,
                    Id = id,
                    Title = title,
                    Message = body
                };
            }

            if (extra.ContainsKey("document_id"))
            {
                var id = 0;

                int.TryParse(extra["document_id"].ToString(), out id);
                return new SimpleNotification
                {
                    Type = (int)NType.DOCUMENT,
                    Id = id,
                    Title = title,
                    Message = body
                };
            }

            if (extra.ContainsKey("promotion_id"))
            {
                var id = 0;

                int.TryParse(extra["promotion_id"].ToString(), out id);
                return new SimpleNotification
                {
                    Type = (int)NType.OFFER,
                    Id = id,
                    Title = title,
                    Message = body
                };
            }

            // Only the presence of video_call matters and its value is never read. room_name,
            // sender_name and sender_logo are read through the indexer, which throws
            // KeyNotFoundException for a missing key, so all three must be present.
            if (extra.ContainsKey("video_call"))
                return new VideoCallNotification
                {
                    Type = (int)NType.VIDEO_CALL,
                    RoomName = extra["room_name"].ToString(),
                    SenderName = extra["sender_name"].ToString(),
                    LogoUrl = extra["sender_logo"].ToString(),
                    Title = title,
                    Message = body?.Replace("\n", "<br/>")
                };

            // Fallback for extras with none of the keys above. The image defaults to an empty
            // string, which NotificationHandler treats as no image.
            var notification_image = "";
            if (extra.ContainsKey("notification_image")) notification_image = extra["notification_image"].ToString();

            return new CustomNotification
            {
                Type = (int)NType.NORMAL,
                Title = title,
                Message = body,
                ImageUrl = notification_image
            };
        }
    }

    /// <summary>
    /// General message with an optional image URL, produced with type NORMAL.
    /// </summary>
    public class CustomNotification : BaseNotification
    {
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Points at one entity by numeric id; Type tells whether it is a chat, estimate, document or
    /// offer.
    /// </summary>
    public class SimpleNotification : BaseNotification
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// Carries the room and sender data NotificationHandler uses to build the video call dialog on
    /// the home screen.
    /// </summary>
    public class VideoCallNotification : BaseNotification
    {
        public string RoomName { get; set; }

        public string SenderName { get; set; }

        public string LogoUrl { get; set; }
    }
}
