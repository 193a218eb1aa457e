/*
 * Records that a scheduled notification was delivered or read. It posts the alert id and the
 * current local time, formatted with the invariant culture, to the API through RestSharp and
 * returns nothing to the caller.
 */
using System;
using System.Globalization;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using RestSharp;

namespace HouseProject.Core.Services.Contracts
{
    public class NotificationService : BaseService, INotificationService
    {
        public void LogNotification(string notification_id, NotificationType notification_type)
        {
            // Any value other than DeliveryDate, including ReadingDate, posts the time under the
            // reading-date field.
            var typeName =
                notification_type == NotificationType.DeliveryDate
                    ? "notification_delivery_date"
                    : "notification_reading_date";

            var client = new RestClient(Constants.ApiUrl + "/scheduled_notifications/update_notifications");
            var request = new RestRequest(Method.POST);
            request.AddHeader("cache-control", "no-cache");
            request.AddParameter("alert_id", notification_id);
            request.AddParameter(typeName, DateTime.Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture));

            // The callback discards the response, so callers learn of neither success nor failure.
            client.ExecuteAsync<ResponseDto<object>>(request, rsp =>
            {
                return;
            });
        }
    }
}
