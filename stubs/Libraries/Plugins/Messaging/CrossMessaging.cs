// Stand-in of Xam.Plugins.Messaging: the phone dialer.
using Android.App;
using Android.Content;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static IMessaging Current { get; } = new MessagingImplementation();

        class MessagingImplementation : IMessaging, IPhoneCallTask
        {
            public IPhoneCallTask PhoneDialer => this;

            public bool CanMakePhoneCall => true;

            /// <summary>
            /// Opens the dialer with the number.
            /// </summary>
            public void MakePhoneCall(string number, string name = null) =>
                Application.Context.StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)).AddFlags(ActivityFlags.NewTask));
        }
    }

    /// <summary>
    /// Holds only the dialer; the plugin also offers email and SMS tasks.
    /// </summary>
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
