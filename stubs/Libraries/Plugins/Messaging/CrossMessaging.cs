// Stand-in of Xam.Plugins.Messaging: the phone dialer.
using System;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        // HOOK until the Android stand-in has intents: becomes starting an ACTION_DIAL intent for "tel:" + number
        internal static Action<string> Dial = number => { };

        public static IMessaging Current { get; } = new MessagingImplementation();

        class MessagingImplementation : IMessaging, IPhoneCallTask
        {
            public IPhoneCallTask PhoneDialer => this;

            public bool CanMakePhoneCall => true;

            public void MakePhoneCall(string number, string name = null) => Dial(number);
        }
    }

    public interface IMessaging
    {
        IPhoneCallTask PhoneDialer { get; }
    }

    public interface IPhoneCallTask
    {
        bool CanMakePhoneCall { get; }

        void MakePhoneCall(string number, string name = null);
    }
}
