/*
 * Starts a phone call to the given number through the platform dialer, doing nothing when the
 * device cannot place calls.
 */
using Plugin.Messaging;

namespace Dradetix.Core.Utils
{
    public static class PhoneDialerHelper
    {
        public static void MakePhoneCall(string phone)
        {
            var phoneDialer = CrossMessaging.Current.PhoneDialer;
            if (phoneDialer.CanMakePhoneCall)
            {
                phoneDialer.MakePhoneCall(phone, null);
            }
        }
    }
}
