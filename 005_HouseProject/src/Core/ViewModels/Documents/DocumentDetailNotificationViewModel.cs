/*
 * Holds a document's reminder settings: whether a notice is wanted, whether it goes by mail and/or
 * notification, and two reminder counts kept as text. The reactive IsValid output and Validate
 * apply the same rule, and Validate also shows a toast naming the first failing part. SetData
 * loads values from a DocumentDetailViewModel. SetupReactiveSubscriptions must be given a
 * CompositeDisposable for the channel flags and default counts to follow the Notice toggle.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using ReactiveUI;
using HouseProject.Core.Screens;
using Rx.Core.Views;

namespace HouseProject.Core.ViewModels.Documents
{
	public class DocumentDetailNotificationViewModel : ReactiveObject
	{
		readonly IToast _toast;
		bool _notice;
		bool _byMail;
		bool _byNotification;
		string _notice1;
		string _notice2;
		ObservableAsPropertyHelper<bool> _isValid;

		public DocumentDetailNotificationViewModel(IToast toast)
		{
			_toast = toast;

			// With Notice off, any input is valid. With it on, at least one channel must be chosen
			// and both counts must parse to positive integers.
			_isValid = this.WhenAnyValue(vm => vm.Notice, vm => vm.ByMail, vm => vm.ByNotification, vm => vm.Notice1, vm => vm.Notice2,
					(notice, byMail, byNotification, notice1, notice2) =>
						notice
							? notice && (byMail || byNotification) && (IsValidNoticeNumber(notice1) && IsValidNoticeNumber(notice2))
							: true
					)
				.ToProperty(this, vm => vm.IsValid);
		}

		/// <summary>
		/// Writes the backing fields directly, bypassing the setters, so no change notifications
		/// are raised and IsValid is not recomputed from these values.
		/// </summary>
		public void SetData(DocumentDetailViewModel vm1)
		{
			_notice = vm1.Reminder;
			_byMail = vm1.Email;
			_byNotification = vm1.Notification;
			_notice1 = vm1.FirstReminder;
			_notice2 = vm1.SecondReminder;
		}

		public bool Validate()
		{
			if (!Notice || (Notice && (ByMail || ByNotification) && IsValidNoticeNumber(Notice1) && IsValidNoticeNumber(Notice2)))
			{
				return true;
			}

			// Failures are reported one at a time: a missing channel is reported first, and only
			// then a bad count.
			if (!ByMail && !ByNotification)
			{
				_toast.ShowMessage(TDocuments.NoticeRequiredOne, ToastLength.Long);
			}
			else if (!IsValidNoticeNumber(Notice1) || !IsValidNoticeNumber(Notice2))
			{
				// Passes the position of the bad count, for example Notice1 "3" and Notice2 "0"
				// gives 2, while a bad Notice1 gives 1 even if Notice2 is also bad.
				_toast.ShowMessage(string.Format(TDocuments.NoticeNumberEQH1, IsValidNoticeNumber(Notice1) ? 2 : 1), ToastLength.Long);
			}

			return false;
        }

		public void SetupReactiveSubscriptions(CompositeDisposable disp)
		{
			// WhenAnyValue emits the current Notice value on subscription, so setting up
			// overwrites ByMail and ByNotification with it. Toggling Notice on later checks both
			// channels and fills empty counts with "1".
			this.WhenAnyValue(vm => vm.Notice)
				.Subscribe(notice =>
				{
					ByMail = notice;
					ByNotification = notice;

					if (notice)
					{
						if (string.IsNullOrEmpty(Notice1))
						{
							Notice1 = "1";
						}

						if (string.IsNullOrEmpty(Notice2))
						{
							Notice2 = "1";
						}
					}
				})
				.DisposeWith(disp);
		}

		public bool IsValid => _isValid.Value;

		public bool Notice
		{
			get => _notice;
			set => this.RaiseAndSetIfChanged(ref _notice, value, nameof(Notice));
		}

		public bool ByMail
		{
			get => _byMail;
			set => this.RaiseAndSetIfChanged(ref _byMail, value, nameof(ByMail));
		}

		public bool ByNotification
		{
			get => _byNotification;
			set => this.RaiseAndSetIfChanged(ref _byNotification, value, nameof(ByNotification));
		}

		public string Notice1
		{
			get => _notice1;
			set => this.RaiseAndSetIfChanged(ref _notice1, value, nameof(Notice1));
		}

		public string Notice2
		{
			get => _notice2;
			set => this.RaiseAndSetIfChanged(ref _notice2, value, nameof(Notice2));
		}

		/// <summary>
		/// Accepts only strings that parse as integers above zero: "2" passes, while "0", "-1", ""
		/// and null fail.
		/// </summary>
		static bool IsValidNoticeNumber(string notice) => int.TryParse(notice, out int result) && result > 0;
	}
}
