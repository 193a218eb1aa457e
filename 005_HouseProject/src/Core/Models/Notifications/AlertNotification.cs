/*
 * Represents a pushed alert identified by an alert id, and reports what happens to it to a shared
 * notification service. The first Received call logs a delivery event and the first Open call logs
 * a reading event. Later calls on the same instance are ignored.
 */
using HouseProject.Core.Services;
using Dradetix.Core.Models;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.Models.Notifications
{
    public class AlertNotification : BaseNotification
    {
        /// <summary>
        /// Resolved from the Splat locator once, when the class is first used, and shared by all
        /// instances, so the service must already be registered by then.
        /// </summary>
        private static INotificationService _service = Locator.Current.GetService<INotificationService>();

        private bool _received;
        private bool _open;

        public AlertNotification(string alertId)
        {
            Type = (int) NType.ALERT;
            AlertId = alertId;
        }

        public string AlertId { get; }

        public void Received()
        {
            if(_received)
                return;

            _received = true;
            _service.LogNotification(AlertId, NotificationType.DeliveryDate);
        }

        public void Open()
        {
            if (_open)
                return;

            _open = true;
            _service.LogNotification(AlertId, NotificationType.ReadingDate);
        }
    }
}
