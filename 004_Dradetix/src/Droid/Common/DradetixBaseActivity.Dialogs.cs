using Dradetix.Core.Dialogs;
using Rx.Droid.App;

namespace Dradetix.Droid.Common.Activties
{
    public abstract partial class DradetixBaseActivity
    {
        /// <summary>
        /// A message with a single OK button.
        /// </summary>
        public void ShowDialog(string message)
        {
            ShowDialog(string.Empty, message, new[] { DialogButton.OkButton }, false);
        }

        /// <summary>
        /// The app supplies the dialog; the first button goes on the left.
        /// </summary>
        public abstract RxSupportDialogFragment ShowDialog(string title, string message, DialogButton[] buttons, bool isHtml);
    }
}
