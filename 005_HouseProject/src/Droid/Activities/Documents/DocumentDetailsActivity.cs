/*
 * Lets the user edit a document's description, issue and expiration dates and reminder settings.
 * It pairs a DocumentDetailViewModel with a DocumentDetailNotificationViewModel that mirrors the
 * reminder flags and the two reminder values. OnCreate builds both models and calls Update. The
 * overridden hooks then set hints, keep the reminder edit texts and the notification model in sync
 * in both directions, and copy saved values into the views. The OnClick_* pairs keep three flags
 * consistent: turning Reminder off clears Email and Notification, and those two change only while
 * Reminder is on.
 */
using System;
using System.Linq.Expressions;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Droid.Views;
using Dradetix.Core.ViewModels;
using Java.Util;
using Rx.Core.Views;
using Rx.Extensions;
using ReactiveUI;
using Splat;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services;
using Refit;
using HouseProject.Droid.Extensions;
using HouseProject.Core.Services.Contracts;
using Android.Graphics;
using HouseProject.Core.Screens;

namespace HouseProject.Droid.Activities.Documents
{
	[Activity(WindowSoftInputMode = SoftInput.AdjustPan, ScreenOrientation = ScreenOrientation.Portrait)]
	public partial class DocumentDetailsActivity : BaseBackActivity, IToast
	{
		[InjectView(Resource.Id.titleTxt)]
		TextView TitleText { get; set; }

		[InjectView(Resource.Id.descriptionEdt)]
		CustomEditText DescriptionEdit { get; set; }

		[InjectView(Resource.Id.issueDateEdt)]
		CustomEditText DateIssueEdit { get; set; }

		[InjectView(Resource.Id.expirationDateEdt)]
		CustomEditText DateExpirationEdit { get; set; }

		[InjectView(Resource.Id.reminderEdt)]
		CustomEditText ReminderEdit { get; set; }

		[InjectView(Resource.Id.emailEdt)]
		CustomEditText EmailEdit { get; set; }

		[InjectView(Resource.Id.notificationEdt)]
		CustomEditText NotificationEdit { get; set; }

		[InjectView(Resource.Id.firstReminderEdt)]
		CustomEditText FirstReminderEdit { get; set; }

		[InjectView(Resource.Id.secondReminderEdt)]
		CustomEditText SecondReminderEdit { get; set; }

		[InjectView(Resource.Id.sendBtn)]
		Button SendBtn { get; set; }

		/// <summary>
		/// Assigned in OnCreate, so it is null before that runs.
		/// </summary>
		private DocumentDetailNotificationViewModel NotificationViewModel { get; set; }

		private DocumentDetailViewModel ViewModel { get; } = new DocumentDetailViewModel();

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// Passes this activity, which implements IToast through ShowMessage.
			NotificationViewModel = new DocumentDetailNotificationViewModel(this);

			SetContentView(Resource.Layout.activity_document_detail);

			RegisterViewModel(ViewModel);

			ViewModel.Update();
		}

		protected override void SetupUserInterface()
		{
			base.SetupUserInterface();

			Title = TDocuments.Title;

			TitleText.Hint = TDocuments.TitleDocument;
			DescriptionEdit.Hint = TDocuments.DescriptionDocument;
			DateIssueEdit.Hint = TDocuments.DataIssueDocument;
			DateExpirationEdit.Hint = TDocuments.DataExpirationDocument;
			ReminderEdit.Hint = TDocuments.ReminderDocument;
			EmailEdit.Hint = TDocuments.EmailDocument;
			NotificationEdit.Hint = TDocuments.NotificationDocument;
			FirstReminderEdit.Hint = TDocuments.FirstReminderDocument;
			// Both reminder fields use a numeric keyboard, but their values travel as text through
			// Notice1 and Notice2.
			FirstReminderEdit.KeyboardType = Views.KeyboardType.Number;
			SecondReminderEdit.Hint = TDocuments.SecondReminderDocument;
			SecondReminderEdit.KeyboardType = Views.KeyboardType.Number;
			SendBtn.Hint = TGeneral.Save;
			SendBtn.SetTextColor(Color.White);
		}

		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();

			var disposables = SubscriptionDisposables;

			// Flag changes on the notification model are routed back through the bool handlers, so
			// labels, visibility and the main view model follow the model; DistinctUntilChanged
			// ignores repeats of the same value.
			this.WhenAnyValue(v => v.NotificationViewModel.Notice)
				.DistinctUntilChanged()
				.Subscribe(e => OnClick_Reminder(e))
				.DisposeWith(disposables);

			this.WhenAnyValue(v => v.NotificationViewModel.ByMail)
				.DistinctUntilChanged()
				.Subscribe(e => OnClick_Email(e))
				.DisposeWith(disposables);

			this.WhenAnyValue(v => v.NotificationViewModel.ByNotification)
				.DistinctUntilChanged()
				.Subscribe(e => OnClick_Notification(e))
				.DisposeWith(disposables);

			// Model-to-view half of a two-way sync; the Where filter skips writing text the field
			// already shows, which would otherwise re-fire the text-changed subscription below.
			this.WhenAnyValue(v => v.NotificationViewModel.Notice1)
				.DistinctUntilChanged()
				.Where(e => e != FirstReminderEdit.Text)
				.BindTo(this, v => v.FirstReminderEdit.Text)
				.DisposeWith(disposables);

			// View-to-model half; a typed value reaches Notice1, comes back through the binding
			// above and stops at its Where filter.
			FirstReminderEdit.EditText.WhenTextChanged()
				.Select(x => x.Text.ToString())
				.DistinctUntilChanged()
				.Subscribe(e => NotificationViewModel.Notice1 = e)
				.DisposeWith(disposables);

			this.WhenAnyValue(v => v.NotificationViewModel.Notice2)
				.DistinctUntilChanged()
				.Where(e => e != SecondReminderEdit.Text)
				.BindTo(this, v => v.SecondReminderEdit.Text)
				.DisposeWith(disposables);

			SecondReminderEdit.EditText.WhenTextChanged()
				.Select(x => x.Text.ToString())
				.DistinctUntilChanged()
				.Subscribe(e => NotificationViewModel.Notice2 = e)
				.DisposeWith(disposables);

			// The model's own subscriptions share this disposable set, so they are disposed
			// together with the activity's.
			NotificationViewModel.SetupReactiveSubscriptions(disposables);

			// Taps call the parameterless overloads, which toggle the current value.
			EmailEdit.WhenClick(OnClick_Email).DisposeWith(SubscriptionDisposables);
			NotificationEdit.WhenClick(OnClick_Notification).DisposeWith(SubscriptionDisposables);
			ReminderEdit.WhenClick(OnClick_Reminder).DisposeWith(SubscriptionDisposables);
			DateIssueEdit.WhenClick(OnClick_IssueDate).DisposeWith(SubscriptionDisposables);
			DateExpirationEdit.WhenClick(OnClick_ExpirationDate).DisposeWith(SubscriptionDisposables);
			SendBtn.WhenClick(OnClick_Send).DisposeWith(SubscriptionDisposables);			

			// AddViewModel runs only when the document type has an empty Type; the disposable
			// below removes it again when the subscriptions are disposed, keeping add and remove
			// paired.
			if (!ViewModel.TypeDocument.Type.IsNullOrEmpty())
				return;

			ViewModel.AddViewModel(ViewModel.TypeDocument, true);

			Disposable.Create(() => { ViewModel.RemoveViewModel(ViewModel.TypeDocument); })
				.DisposeWith(SubscriptionDisposables);
		}

		protected override void BindViewModel()
		{
			base.BindViewModel();

			DescriptionEdit.Text = ViewModel.Description;
			DateIssueEdit.Text = ViewModel.IssueDate.AppDateToString();
			DateExpirationEdit.Text = ViewModel.ExpirationDate.AppDateToString();
			// Set outside the suppression block, so change notifications for the reminder values
			// are still raised.
			NotificationViewModel.Notice1 = ViewModel.FirstReminder;
			NotificationViewModel.Notice2 = ViewModel.SecondReminder;

			// Flags are applied while the notification model's change notifications are
			// suppressed, so the WhenAnyValue subscriptions do not re-run the same handlers.
			// Reminder goes first because the other two apply only while it is true: with saved
			// Reminder=false and Email=true, OnClick_Reminder(false) clears Email and
			// OnClick_Email(true) is then ignored.
			using (NotificationViewModel.SuppressChangeNotifications())
			{
				OnClick_Reminder(ViewModel.Reminder);
				OnClick_Email(ViewModel.Email);
				OnClick_Notification(ViewModel.Notification);
			}
		}		

		private void OnClick_Reminder()
		{
			OnClick_Reminder(!ViewModel.Reminder);
		}

		/// <summary>
		/// Writes the flag to both models and the label, shows the reminder fields only when val is
		/// true, and on false forces Email and Notification off.
		/// </summary>
		private void OnClick_Reminder(bool val)
		{
			ViewModel.Reminder = val;
			NotificationViewModel.Notice = ViewModel.Reminder;

			ReminderEdit.Text = ViewModel.Reminder.GetTextFromBool();
			var state = val ? ViewStates.Visible : ViewStates.Gone;

			FirstReminderEdit.Visibility = state;
			SecondReminderEdit.Visibility = state;

			if (!val)
			{
				ViewModel.Email = val;
				NotificationViewModel.ByMail = ViewModel.Email;

				EmailEdit.Text = ViewModel.Email.GetTextFromBool();

				ViewModel.Notification = val;
				NotificationViewModel.ByNotification = ViewModel.Notification;

				NotificationEdit.Text = ViewModel.Notification.GetTextFromBool();
			}
		}

		private void OnClick_Email()
		{
			OnClick_Email(!ViewModel.Email);
		}

		private void OnClick_Email(bool val)
		{

			// Ignored while Reminder is off, so Email cannot become true without Reminder.
			if (ViewModel.Reminder)
			{
				ViewModel.Email = val;
				NotificationViewModel.ByMail = ViewModel.Email;

				EmailEdit.Text = ViewModel.Email.GetTextFromBool();
			}
		}

		private void OnClick_IssueDate()
		{
			ClearFocus();

			// The callback updates both the visible text and ViewModel.IssueDate.
			var pwindo = new DatePopupWindow(this, obj =>
			{
				DateIssueEdit.Text = obj.AppDateToString();
				ViewModel.IssueDate = obj;
			});

			// An issue date can range from Constants.MinDate up to the current moment.
			pwindo.SetMinDate(Constants.MinDate);
			pwindo.SetMaxDate(DateTime.Now);
			pwindo.Show(DateIssueEdit, 0, 0);
		}

		private void OnClick_ExpirationDate()
		{
			ClearFocus();

			var pwindo = new DatePopupWindow(this, obj =>
			{
				DateExpirationEdit.Text = obj.AppDateToString();
				ViewModel.ExpirationDate = obj;
			});

			// The expiration date cannot be earlier than now, and no upper bound is set.
			pwindo.SetMinDate(DateTime.Now);

			pwindo.Show(DateExpirationEdit, 0, 0);
		}

		private void OnClick_Notification()
		{
			OnClick_Notification(!ViewModel.Notification);
		}

		private void OnClick_Notification(bool val)
		{			
			// Same gate as email: ignored unless Reminder is on.
			if (ViewModel.Reminder)
			{
				ViewModel.Notification = val;
				NotificationViewModel.ByNotification = ViewModel.Notification;

				NotificationEdit.Text = ViewModel.Notification.GetTextFromBool();
			}
		}

		/// <summary>
		/// Only hides the keyboard via the description field before a date popup opens.
		/// </summary>
		private void ClearFocus()
		{
			DescriptionEdit.EditText.HideKeyboard();
		}

		/// <summary>
		/// Shows the message as a short Android toast.
		/// </summary>
		public void ShowMessage(string message, Rx.Core.Views.ToastLength duration = Rx.Core.Views.ToastLength.Long)
		{
			ShowToast(message, Android.Widget.ToastLength.Short);
		}
	}
}
