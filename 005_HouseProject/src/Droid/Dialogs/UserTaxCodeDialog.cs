using System.Threading.Tasks;
using Android.Views;
using Dradetix.Core.Dialogs;
using Dradetix.Droid.Common.Dialogs;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Screens;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views;

namespace HouseProject.Droid.Dialogs
{
    /// <summary>
    /// Asks for the tax code or VAT number. Ok gives the typed text as Data; Cancel, Back or any
    /// other close gives a cancelled result.
    /// </summary>
    public class UserTaxCodeDialog : BaseDialog, IUserTaxCodeDialog
    {
        public Task<DialogResult> ShowAsync()
        {
            var tcs = new TaskCompletionSource<DialogResult>();

            var editText = new CustomEditText(Activity);
            editText.EditText.Gravity = GravityFlags.Center;
            editText.EditText.Hint = TUser.Vat;

            var okBtn = DialogButton.OkButton;
            okBtn.Action = () => tcs.TrySetResult(new DialogResult(false, editText.Text));
            // With outside taps disabled DefaultDialog runs the left action when it is destroyed,
            // so every close that is not Ok ends as cancelled.
            var cancelBtn = DialogButton.CancelButton;
            cancelBtn.Action = () => tcs.TrySetResult(new DialogResult(true));

            new DefaultDialog.Builder()
                .SetTitle(TGeneral.UserMissingCodFiscal)
                .SetCustomView(editText)
                .SetLeftButton(cancelBtn)
                .SetRightButton(okBtn)
                .DismissOnOutsideTouch(false)
                .Create()
                .Show(Activity.SupportFragmentManager, nameof(UserTaxCodeDialog));

            return tcs.Task;
        }
    }
}
