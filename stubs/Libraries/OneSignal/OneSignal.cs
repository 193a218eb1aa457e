// Stand-in of the OneSignal push SDK: pushes come from the device, one JSON payload each.
using System;
using Android.Arch.Lifecycle;
using Android.Device;
using Com.OneSignal.Abstractions;
using Newtonsoft.Json;

namespace Com.OneSignal
{
    public class OneSignal : ILifecycleObserver
    {
        NotificationReceived _received;
        NotificationOpened _opened;
        bool _inFocus;

        public static OneSignal Current { get; } = new OneSignal();

        /// <summary>
        /// This device's id for the push service.
        /// </summary>
        string PlayerId { get; } = Guid.NewGuid().ToString();

        public Builder StartInit(string appId) => new Builder(this);

        public void IdsAvailable(IdsAvailableCallback callback) => callback(PlayerId, null);

        /// <summary>
        /// Android asks for nothing; only iOS registers.
        /// </summary>
        public void RegisterForPushNotifications()
        {
        }

        /// <summary>
        /// A push arrives; while the app is not in front it is shown and then opened by the user. The payload is a
        /// JSON object with "title", "body" and "additionalData" (an object of extra keys).
        /// </summary>
        public void Deliver(string json)
        {
            var payload = JsonConvert.DeserializeObject<OSNotificationPayload>(json);
            _received?.Invoke(new OSNotification { payload = payload });
            if (!_inFocus)
                _opened?.Invoke(new OSNotificationOpenedResult { notification = new OSNotification { payload = payload } });
        }

        [Lifecycle.Event.OnStart]
        void Focused() => _inFocus = true;

        [Lifecycle.Event.OnStop]
        void Unfocused() => _inFocus = false;

        public class Builder
        {
            readonly OneSignal _oneSignal;
            NotificationReceived _received;
            NotificationOpened _opened;

            internal Builder(OneSignal oneSignal)
            {
                _oneSignal = oneSignal;
            }

            public Builder HandleNotificationReceived(NotificationReceived received)
            {
                _received = received;
                return this;
            }

            public Builder HandleNotificationOpened(NotificationOpened opened)
            {
                _opened = opened;
                return this;
            }

            /// <summary>
            /// While the app is in front nothing is shown whatever the option, so only the received handler runs.
            /// </summary>
            public Builder InFocusDisplaying(OSInFocusDisplayOption option) => this;

            /// <summary>
            /// From here on the device's pushes are delivered to the handlers.
            /// </summary>
            public void EndInit()
            {
                _oneSignal._received = _received;
                _oneSignal._opened = _opened;
                ProcessLifecycleOwner.Get().Lifecycle.AddObserver(_oneSignal);
                Phone.PushArrived -= _oneSignal.Deliver;
                Phone.PushArrived += _oneSignal.Deliver;
            }
        }
    }
}
