// Stand-in of the framework's toast service: an Android toast on the current activity.
using Plugin.CurrentActivity;
using Rx.Core.Views;

namespace Rx.Droid.RxViews
{
    public class RxToast : IToast
    {
        /// <summary>
        /// Shown on the UI thread; nothing is shown while no activity is in front.
        /// </summary>
        public void ShowMessage(string message, ToastLength duration = ToastLength.Long)
        {
            var activity = CrossCurrentActivity.Current.Activity;
            var length = duration == ToastLength.Long ? Android.Widget.ToastLength.Long : Android.Widget.ToastLength.Short;
            activity?.RunOnUiThread(() => Android.Widget.Toast.MakeText(activity, message, length).Show());
        }
    }
}
