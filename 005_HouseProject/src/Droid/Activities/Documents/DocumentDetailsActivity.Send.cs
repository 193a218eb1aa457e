using System;
using HouseProject.Core.Screens;

namespace HouseProject.Droid.Activities.Documents
{
	public partial class DocumentDetailsActivity
	{
		/// <summary>
		/// Copies the typed description and reminder numbers into the view model, checks the
		/// required fields and the reminder settings (each failure shows a toast), then saves and
		/// closes the screen once the server has answered.
		/// </summary>
		private void OnClick_Send()
		{
			ViewModel.Description = DescriptionEdit.Text;
			ViewModel.FirstReminder = NotificationViewModel.Notice1;
			ViewModel.SecondReminder = NotificationViewModel.Notice2;

			var error = string.IsNullOrEmpty(ViewModel.Description) ? TDocuments.Details.RequiredDescription
				: ViewModel.IssueDate == default(DateTime) ? TDocuments.Details.RequiredDateEmission
				: ViewModel.ExpirationDate == default(DateTime) ? TDocuments.Details.RequiredDateDeadline
				: null;
			if (error != null)
			{
				ShowToast(error);
				return;
			}

			if (!NotificationViewModel.Validate())
				return;

			ViewModel.Send(() => Finish());
		}
	}
}
