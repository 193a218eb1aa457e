// Stand-in of android.widget.Toast: the message is listed on the device's next screen print.
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text) => _text = text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Device.Phone.Windows.ShowToast(_text);
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
