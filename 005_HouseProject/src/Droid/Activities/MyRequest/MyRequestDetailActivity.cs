/*
 * Shows one estimate request and lets the user confirm, cancel, pay, complain, rate the
 * professional or open the technician's screen. SetupUserInterface renders each EstimateView,
 * caches its typed child view, creates the EstimateViewModel and hides the content. It then awaits
 * UpdateAsync on the UI thread and calls BindViewModel. BindViewModel shows the content again and
 * sets what is visible, enabled and filled from the view model's State and Type.
 * SetupReactiveSubscriptions wires the clicks, payment selection, agreement checkbox and commands,
 * and each of these is disposed through SubscriptionDisposables.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;
using Android.Views;
using Dradetix.Core.Dialogs;
using Dradetix.Core.Models;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views;
using HouseProject.Droid.Views.Estimate;
using ReactiveUI;
using HouseProject.Droid.Activities.Professionals;
using Rx.Extensions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using RatingViewModel = HouseProject.Core.ViewModels.MyRequest.RatingViewModel;

namespace HouseProject.Droid.Activities.MyRequest
{
	/// <summary>
	/// The activity is locked to portrait orientation.
	/// </summary>
	[Activity (ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MyRequestDetailActivity : BaseBackActivity<EstimateViewModel>
	{
		[Cheeseknife.InjectView(Resource.Id.Subtitle)]
		private TextView Subtitle { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewInfo)]
		private EstimateView ViewInfo { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewPrice)]
		private EstimateView ViewPrice { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewTime)]
		private EstimateView ViewTime { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewDate)]
		private EstimateView ViewDate { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewAgreement)]
		private EstimateView ViewAgreement { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewChooseDate)]
		private EstimateView ViewChooseDate { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewDocument)]
		private EstimateView ViewDocument { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewPaymant)]
		private EstimateView ViewPaymant { get; set; }

		[Cheeseknife.InjectView(Resource.Id.ViewNote)]
		private InfoTextsView ViewNote { get; set; }

		[Cheeseknife.InjectView(Resource.Id.confirmBtn)]
		private Button ConfirmBtn { get; set; }

		[Cheeseknife.InjectView(Resource.Id.cancelBtn)]
		private Button CancelBtn { get; set; }

		[Cheeseknife.InjectView(Resource.Id.complainBtn)]
		private Button ComplainButton { get; set; }

		[Cheeseknife.InjectView(Resource.Id.payBtn)]
		private Button PayButton { get; set; }

		/// <summary>
		/// Each of these is read from an EstimateView's CurrentView right after its Render is set;
		/// the `as` casts give null if the rendered view has a different type.
		/// </summary>
		private EstimateInfoView _infoView;
		private TextBoldView _priceView;
		private TextBoldView _timeView;
		private EstimateDateView _appoinmentView;
		private EstimateChooseDateView _otherDateView;
		private EstimateImgView _documentView;
		private EstimatePaymantView _paymentView;
		private CheckBox _agreementView;
		/// <summary>
		/// Holds the send button of the latest vote dialog, reassigned on every OnClick_Vote.
		/// </summary>
		private DialogButton sendBtn;

		/// <summary>
		/// The rating sub-model of ViewModel, captured once in SetupUserInterface and used for the
		/// vote check and the vote dialog.
		/// </summary>
		private RatingViewModel RatingModel { get; set; }
		private ImageButton InfoButton { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			this.SetContentView(Resource.Layout.MyRequestDetailLayout);
		}

		protected override void SetupUserInterface ()
		{
			base.SetupUserInterface();
			Title = TEstimate.Title;
			ConfirmBtn.Text = TEstimate.Confirmation;
			CancelBtn.Text = TEstimate.Cancel;
			ComplainButton.Text = TEstimate.Complain;
			PayButton.Text = TEstimate.Pay;

			ViewPrice.TopName = TEstimate.Price;
			ViewTime.TopName = TEstimate.Time;
			// The time row is hidden here and is not shown again in this class, although
			// SetViewsData still fills _timeView.
			ViewTime.Visibility = ViewStates.Gone;
			ViewDate.TopName = TEstimate.Date;
			ViewChooseDate.TopName = TEstimate.ChooseDate;
			ViewDocument.TopName = TEstimate.PreviewDoc;
			ViewPaymant.TopName = TEstimate.Payment;
			ViewAgreement.TopName = TEstimate.AgreementInfo;

			ViewNote.Label = TEstimate.Note;

			// Render must be set before CurrentView is read, because CurrentView is the child view
			// that this Render produced.
			ViewInfo.Render = EstimateRender.Info;
			_infoView = ViewInfo.CurrentView as EstimateInfoView;

			ViewPrice.Render = EstimateRender.Price;
			_priceView = ViewPrice.CurrentView as TextBoldView;

			ViewTime.Render = EstimateRender.Time;
			_timeView = ViewTime.CurrentView as TextBoldView;

			ViewDate.Render = EstimateRender.Data;
			_appoinmentView = ViewDate.CurrentView as EstimateDateView;

			ViewAgreement.Render = EstimateRender.Agreement;
			_agreementView = ViewAgreement.CurrentView as CheckBox;
			InfoButton = ViewAgreement.InfoButton;
			InfoButton.Visibility = ViewStates.Visible;

			ViewChooseDate.Render = EstimateRender.ChooseData;
			_otherDateView = ViewChooseDate.CurrentView as EstimateChooseDateView;
			// Picking another date updates both the shown appointment date and ViewModel.Date, so
			// the view and the model stay in step.
			_otherDateView.ActionChooseDate = (date) =>
			{
				_appoinmentView.SetDate(date);
				ViewModel.Date = date;
			};

			ViewDocument.Render = EstimateRender.Doc;
			_documentView = ViewDocument.CurrentView as EstimateImgView;

			ViewPaymant.Render = EstimateRender.Paymant;

			_paymentView = ViewPaymant.CurrentView as EstimatePaymantView;

			Subtitle.Typeface = MyFont.Bold;

			// OnPayment is handed to the view model as the callback that opens the payment screen.
			ViewModel = new EstimateViewModel (OnPayment, null);
			RatingModel = ViewModel.RatingViewModel;

			RegisterViewModel(ViewModel);

			// The content stays hidden until data has loaded; BindViewModel makes it visible
			// again.
			ContentView.SetChildVisibility (ViewStates.Invisible);

			RunOnUiThread(async () => 
			{
				await ViewModel.UpdateAsync();

				// Voting is disabled once a rating exists. With Id 5 and non-empty Stars it is
				// disabled; with Id 0 it stays enabled whatever Stars holds.
				bool disableVote = RatingModel.Id != 0 && !RatingModel.Stars.IsNullOrEmpty();

				_infoView.DisableVote = disableVote;

				BindViewModel();
			});
		}

		protected override void SetupReactiveSubscriptions()
		{
			base.SetupReactiveSubscriptions();

			_infoView.VoteClick.SubscribeAction(OnClick_Vote).DisposeWith(SubscriptionDisposables);

			_infoView.TechnicianClick.SubscribeAction(GotoTechnicianScreen).DisposeWith(SubscriptionDisposables);

			// The handler is kept in a variable so the same delegate can be detached on disposal.
			// The index e selects an entry of _paymentView.Items, whose TypePayment becomes
			// ViewModel.Payment.
			EventHandler<int> paymentSelected = (sender, e) =>
			{
				ViewModel.Payment = _paymentView.Items[e].TypePayment;
			};
			_paymentView.ItemSelected += paymentSelected;
			Disposable.Create(() => {
				_paymentView.ItemSelected -= paymentSelected;
			}).DisposeWith(SubscriptionDisposables);

			// Two-way binding keeps ViewModel.Agreement and the checkbox state in sync.
			this.Bind(ViewModel, vm => vm.Agreement, v => v._agreementView.Checked).DisposeWith(SubscriptionDisposables);

			this.BindCommand(ViewModel, vm => vm.ComplainCommand, v => v.ComplainButton).DisposeWith(SubscriptionDisposables);
			this.BindCommand(ViewModel, vm => vm.PayCommand, v => v.PayButton).DisposeWith(SubscriptionDisposables);
			this.BindCommand(ViewModel, vm => vm.AgreementCommand, v => v.InfoButton).DisposeWith(SubscriptionDisposables);
			this.BindCommand(ViewModel, vm => vm.RejectCommand, v => v.CancelBtn).DisposeWith(SubscriptionDisposables);
			this.BindCommand(ViewModel, vm => vm.ConfirmCommand, v => v.ConfirmBtn).DisposeWith(SubscriptionDisposables);
		}

		protected override void BindViewModel()
		{
			ContentView.SetChildVisibility (ViewStates.Visible);
			base.BindViewModel();

			Subtitle.Text = ViewModel.ServiceName;

			// Without Info the whole info view is hidden and no view model is given to it.
			if (ViewModel.Info == null)
			{
				_infoView.Visibility = ViewStates.Gone;
			}
			else
			{
				_infoView.ViewModel = ViewModel.Info;
			}

			SetOtherDateViews();

			// For emergencies the choose-date row is hidden. The agreement row is shown in every
			// state except Request, and its checkbox can only be changed while the state is
			// Received.
			if (ViewModel.Type == TypeWarning.Emergency)
			{
				ViewChooseDate.Visibility = ViewStates.Gone;

				if (ViewModel.State != StateEstimate.Request)
				{
					ViewAgreement.Visibility = ViewStates.Visible;
				}

				_agreementView.Enabled = ViewModel.State == StateEstimate.Received;
			}

			// Documents whose show flag is off are passed as empty strings, so _documentView gets
			// only the documents that are allowed.
			var pdf = ViewModel.ShowPfdBill ? ViewModel.PdfBill : string.Empty;
			var pdfPreview = ViewModel.ShowPdfPreview ? ViewModel.PdfPreview : string.Empty;

			_documentView.Content(pdfPreview, pdf);

			// Request clears the appointment date, and Inspection shows only the date. Every other
			// state, Sent included, fills price, time and date.
			switch (ViewModel.State) {
				case StateEstimate.Request:
					_appoinmentView.SetDate (null);
					break;
				case StateEstimate.Inspection:
					_appoinmentView.SetDate (ViewModel.Date);
					break;
				case StateEstimate.Sent:
					SetViewsData ();
					break;
				default:
					SetViewsData ();
					break;
			}

			ViewInfo.TopName = ViewModel.ProfessionalName;
			ViewNote.Text = ViewModel.Note;

			Buttons (ViewModel.State);
			ColorText (ViewModel.State);

			SetPaymentViewsData();

			// The note row is shown only when the note has text.
			ViewNote.Visibility = ViewModel.Note.IsNullOrEmpty () ? ViewStates.Gone : ViewStates.Visible;

			// Cancel reads TEstimate.Cancel in the Request and Received states and
			// TEstimate.CancelPrev in all others.
			if (ViewModel.State == StateEstimate.Request || ViewModel.State == StateEstimate.Received)
			{
				CancelBtn.Text = TEstimate.Cancel;
			}
			else
			{
				CancelBtn.Text = TEstimate.CancelPrev;
			}
		}

		/// <summary>
		/// Called by the view model with the quote id and the chosen payment type, and opens
		/// PaymentActivity with both.
		/// </summary>
		private void OnPayment(int quoateId, TypePayment payment)
		{
			var intent = PaymentActivity.CreateIntent(this, quoateId, payment);

			StartActivity(intent);
		}

		private void SetPaymentViewsData()
		{
			// The selected index is applied after Items is set, so it refers to positions in this
			// list.
			_paymentView.Items = ViewModel.PaymentMethods.ToList();
			_paymentView.CurrentItemSelected = ViewModel.PaymentSelectedIndex;

			// The payment list can only be changed while the estimate is Sent or Received.
			if (ViewModel.State == StateEstimate.Sent || ViewModel.State == StateEstimate.Received)
			{
				_paymentView.IsEnabled = true;
			}
			else
			{
				_paymentView.IsEnabled = false;
			}
		}

		private void SetOtherDateViews()
		{
			// Another date can be chosen only in the Sent or Received state and only for
			// non-emergency requests. For example, Sent with Emergency disables it, and Received
			// with any other type enables it.
			if (ViewModel.State == StateEstimate.Sent || ViewModel.State == StateEstimate.Received)
			{
				_otherDateView.EnabledDate(ViewModel.Type != TypeWarning.Emergency);
			}
			else
			{
				_otherDateView.EnabledDate(false);
			}
		}

		private void SetViewsData()
		{
			_priceView.Text = ViewModel.Price;
			_timeView.Text = ViewModel.Time;
			_appoinmentView.SetDate(ViewModel.Date);
		}

		/// <summary>
		/// Sent enables the text of both rows. Received enables only the choose-date text and
		/// leaves the payment text as it was, and every other state greys out both.
		/// </summary>
		private void ColorText(StateEstimate state)
		{
			switch (state)
			{
				case StateEstimate.Sent:
					ViewChooseDate.SetTextEnabled(true);
					ViewPaymant.SetTextEnabled(true);
					break;
				case StateEstimate.Received:
					ViewChooseDate.SetTextEnabled(true);
					break;
				default:
					ViewChooseDate.SetTextEnabled(false);
					ViewPaymant.SetTextEnabled(false);
					break;
			}
		}

		private void Buttons(StateEstimate state)
		{
			// Pay and Complain are reset to hidden on every call, so only the matching case shows
			// them again.
			PayButton.Visibility = ViewStates.Gone;
			ComplainButton.Visibility = ViewStates.Gone;

			switch (state) {
				case StateEstimate.Assigned:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewStates.Visible;
					break;
				case StateEstimate.Sent:
					ConfirmBtn.Visibility = ViewStates.Visible;
					CancelBtn.Visibility = ViewStates.Visible;
					break;
				case StateEstimate.Confirmed:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewModel.Type == TypeWarning.Emergency ? ViewStates.Gone : ViewStates.Visible;
					break;
				case StateEstimate.Request:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewStates.Visible;
					break;
				case StateEstimate.Unpaid:
				case StateEstimate.UnpaidRevenue:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewStates.Gone;
					PayButton.Visibility = ViewModel.Payment == TypePayment.None ? ViewStates.Gone : ViewStates.Visible;
					ComplainButton.Visibility = ViewStates.Visible;
					break;
				case StateEstimate.PaidAndInvoiced:
				case StateEstimate.PaidForBilling:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewStates.Gone;
					ComplainButton.Visibility = ViewStates.Visible;
					break;
				// Received changes nothing, so Confirm and Cancel keep their layout or earlier
				// visibility.
				case StateEstimate.Received:
					break;
				default:
					ConfirmBtn.Visibility = ViewStates.Gone;
					CancelBtn.Visibility = ViewStates.Gone;
					break;
			}

			// This runs after the switch, so Pay is hidden whenever no payment type is set,
			// whatever the state.
			if (ViewModel.Payment == TypePayment.None)
			{
				PayButton.Visibility = ViewStates.Gone;
			}
		}

		void OnClick_Vote()
		{
			// With no rating record (Id 0) the dialog is not opened at all.
			if (RatingModel.Id == 0)
			{
				return;
			}

			var content = new EstimateDialogVoteView(this);
			var cancel = new DialogButton() { Text = TGeneral.Cancel };

			DefaultDialog dialog = null;

			sendBtn =  DialogButton.SendButton;
			// The send button does not close the dialog by itself, so the dialog stays open when
			// validation fails and is dismissed by hand only after the checks pass.
			sendBtn.DismissOnClick = false;
			sendBtn.Text = TGeneral.Send;
			sendBtn.Action = () =>
			{
				var ratingViewModels = content.ViewModel.GetRatingsViewModels();

				// Null ratings end the action silently, with no toast.
				if (ratingViewModels == null)
				{
					return;
				}

				if (!content.ViewModel.CanSend())
				{
					ShowToast(TEstimate.Vote.Error, ToastLength.Short);
					return;
				}

				// dialog is captured by the lambda and assigned later by builder.Create(), so it
				// holds the created dialog by the time the button can be pressed.
				dialog?.Dismiss();

				// AddVote reports success as a bool; the local comment is updated only on success,
				// and a toast is shown either way.
				RatingModel.AddVote(ratingViewModels, content.Comment).Subscribe(resp => 
				{
					if (resp)
					{
						RatingModel.Comment = content.Comment;

						ShowToast(TEstimate.Vote.VoteAdded, ToastLength.Short);
					}
					else
					{
						ShowToast(TEstimate.Vote.VoteNotAdded, ToastLength.Short);
					}
				});
			};
			content.ViewModel = new RatingContainerViewModel(RatingModel.ProffesionalVotes, RatingModel.DradetixVotes);
			content.Comment = RatingModel.Comment;

			var builder = new DefaultDialog.Builder()
				.SetTitle(string.Format(TEstimate.Vote.TitleDialog, ViewModel.ProfessionalName))
				.SetCustomView(content)
				.SetLeftButton(cancel);

			// The send button is added only when the ratings can still be changed; otherwise the
			// dialog offers only Cancel.
			if (content.ViewModel.CanChange)
			{
				builder.SetRightButton(sendBtn);
			}

			dialog = builder.Create();
			dialog.Scrollable = true;

			dialog.Show(SupportFragmentManager, "dialog");
		}

		void GotoTechnicianScreen()
		{
			// Without a technician name nothing happens.
			if (string.IsNullOrEmpty(ViewModel.Info?.Technician))
			{
				return;
			}

			// The professional id goes into a static field on ProfessionalViewModel before
			// TechniciansActivity starts, and the technician name goes in the intent extra
			// "technician_name".
			ProfessionalViewModel.SelectedId = ViewModel.Info?.ProId;

			var intent = new Intent(this, typeof(TechniciansActivity));
			intent.PutExtra("technician_name", ViewModel.Info.Technician);
			StartActivity(intent);
		}
	}
}
