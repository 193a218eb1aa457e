/*
 * Shows a dialog on the current DradetixBaseActivity and returns a task that completes once any
 * button is pressed, after that button's own action has run.
 */
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;
using Rx.Droid.App;

namespace Dradetix.Droid.Common.Dialogs
{
	public class DialogImpl : BaseDialog, IDialog
	{
		private RxSupportDialogFragment _dialog;

		public Task DimissAsync(bool animated = true)
		{
			_dialog.Dismiss();
			return Task.CompletedTask;
		}

		public Task ShowAsync(string title, string message, DialogButton[] buttons, bool isHtml)
		{
			var tcs = new TaskCompletionSource<int>();
			foreach(var item in buttons)
			{
				var action = item.Action;
				// The Action is replaced in place, so the caller's DialogButton objects keep the
				// wrapper.
				item.Action = () =>
				{
					action?.Invoke();
					tcs.TrySetResult(0);
				};
			}
			_dialog = Activity.ShowDialog(title, message, buttons, isHtml);

			return tcs.Task;
		}
	}
}
