// Stand-in of the framework's soft keyboard helpers.
using Android.App;
using Android.Views;

namespace Bss.Droid.Utils
{
    public static class InputUtils
    {
        /// <summary>
        /// The stand-in device has no soft keyboard, so there is nothing to hide.
        /// </summary>
        public static void HideKeyboard(Activity activity, View view)
        {
        }
    }
}
