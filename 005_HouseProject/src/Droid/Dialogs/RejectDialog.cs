using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;
using Dradetix.Droid.Common.Dialogs;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views.Estimate;

namespace HouseProject.Droid.Dialogs
{
    /// <summary>
    /// Asks why a request is rejected. Send closes the dialog with the chosen reasons as Data only
    /// when validate accepts them; Cancel, Back or any other close gives a cancelled result.
    /// </summary>
    public class RejectDialog : BaseDialog, IRejectDialog
    {
        public Task<DialogResult> ShowAsync(StateEstimate stateEstimate, string profesionalName, string message, Func<IList<string>, bool> validate)
        {
            var tcs = new TaskCompletionSource<DialogResult>();

            // A quote waiting for an answer offers every reason; a request or an order already
            // confirmed offers the reduced set of EstimateDialogRejectView.
            var title = stateEstimate == StateEstimate.Sent || stateEstimate == StateEstimate.Received
                ? TEstimate.Rejected.TitleDialog
                : TEstimate.Rejected.OrderTitleDialog;
            var view = new EstimateDialogRejectView(Activity, title);

            DefaultDialog dialog = null;
            var sendBtn = new DialogButton { Text = TEstimate.Rejected.But, DismissOnClick = false };
            sendBtn.Action = () =>
            {
                var rejects = view.GetRejects();
                if (!validate(rejects))
                    return;

                tcs.TrySetResult(new DialogResult(false, rejects));
                dialog.Dismiss();
            };
            // With outside taps disabled DefaultDialog runs the left action when it is destroyed,
            // so every close without a valid Send ends as cancelled.
            var cancelBtn = DialogButton.CancelButton;
            cancelBtn.Action = () => tcs.TrySetResult(new DialogResult(true));

            dialog = new DefaultDialog.Builder()
                .SetTitle(title)
                .SetMessage(message)
                .SetCustomView(view)
                .SetLeftButton(cancelBtn)
                .SetRightButton(sendBtn)
                .DismissOnOutsideTouch(false)
                .Create();
            dialog.Show(Activity.SupportFragmentManager, nameof(RejectDialog));

            return tcs.Task;
        }
    }
}
