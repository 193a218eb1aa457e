/*
 * Drives the detail screen of one estimate. From it the client can load the estimate, confirm it
 * with a payment method and appointment date, reject it with reasons, read the agreement, pay, or
 * file a complaint. The estimate is chosen through the static SelectedId. UpdateAsync fetches the
 * details and the rating in parallel, and InitModel copies the response into the bindable
 * properties, PaymentMethods and the static Nr. Confirm and reject open dialogs whose callbacks
 * post DTOs to the estimate service, check the reply with InitResponse and navigate back on
 * success. Each network call is wrapped in Loading.Show/Hide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Splat;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class EstimateViewModel : BaseViewModel
    {        
        /// <summary>
        /// Static, so it is shared by every instance. Every request and PDF URL here uses it, so it
        /// must be assigned before UpdateAsync or any command runs.
        /// </summary>
        public static int SelectedId { get; set; }
        /// <summary>
        /// Overwritten by InitModel with Info.Number and inserted into the confirm and reject
        /// dialog texts.
        /// </summary>
        public static string Nr { get; set; }

        private readonly IEstimateService _service;

        private bool _Agreement = true;
        /// <summary>
        /// Appointment date as last loaded. ConfirmAsync compares the chosen date against it and
        /// sends an empty date when the two match.
        /// </summary>
        private DateTime? _dateFromServer;
        private TypePayment _Payment;
        private DateTime? _Date = null;

        public IList<PaymentModel> PaymentMethods { get; private set; } = new List<PaymentModel>();

        /// <summary>
        /// onPayment receives SelectedId and the current Payment when PayCommand runs. Without an
        /// explicit service, the one registered in the Splat locator is used.
        /// </summary>
        public EstimateViewModel(Action<int,TypePayment> onPayment, IEstimateService  service = null)
        {
            _service = service ?? Locator.Current.GetService<IEstimateService>();

            // Date and Payment are read by the lambda when the command executes, not when it is
            // created.
            ConfirmCommand = ReactiveCommand.CreateFromTask(() => ConfirmAsync(Date, Payment));
            WireCommand(ConfirmCommand);

            RejectCommand = ReactiveCommand.CreateFromTask(RejectedAsync);
            WireCommand(RejectCommand);

            AgreementCommand = ReactiveCommand.CreateFromTask(ShowAgreementDialogAsync);

            ComplainCommand = ReactiveCommand.CreateFromTask(ShowComplainDialogAsync);
            WireCommand(ComplainCommand);

            // Null-conditional invoke: with no callback, PayCommand does nothing.
            PayCommand = ReactiveCommand.Create(() => onPayment?.Invoke(SelectedId,Payment));

            RatingViewModel = new RatingViewModel();
            AddViewModel(RatingViewModel);
        }

        public RatingViewModel RatingViewModel { get; }

        public int Id => SelectedId;

        public ReactiveCommand<Unit, Unit> ConfirmCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> RejectCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> AgreementCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> PayCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> ComplainCommand { get; private set; }

        public bool Agreement
        {
            get => _Agreement;
            set => this.RaiseAndSetIfChanged(ref _Agreement, value);
        }

        public StateEstimate State { get; set; }

        public EstimateInfoViewModel Info { get; set; }

        public string ServiceName { get; set; }

        public string ProfessionalName { get; set; }

        public string Price { get; set; }

        public string Time { get; set; }

        public TypeWarning Type { get; set; }

        public TypePayment Payment
        {
            get => _Payment;
            set => this.RaiseAndSetIfChanged(ref _Payment, value);
        }

        public DateTime? Date
        {
            get => _Date;
            set => this.RaiseAndSetIfChanged(ref _Date, value);
        }

        public string Note { get; set; }

        /// <summary>
        /// The bill PDF link is offered only for the UnpaidRevenue and PaidAndInvoiced states.
        /// </summary>
        public bool ShowPfdBill => State == StateEstimate.UnpaidRevenue ||
                                   State == StateEstimate.PaidAndInvoiced;

        /// <summary>
        /// The preview is hidden while the estimate is a Request, a RejectedRequest or an
        /// Inspection, and shown for every other state.
        /// </summary>
        public bool ShowPdfPreview =>  !(State == StateEstimate.Request ||
                                         State == StateEstimate.RejectedRequest ||
                                         State == StateEstimate.Inspection);

        /// <summary>
        /// SelectedId is passed as format argument 0 to the Constants URL template; the preview URL
        /// below is built the same way.
        /// </summary>
        public string PdfBill => string.Format(Constants.PdfBillUrl, SelectedId);

        public string PdfPreview => string.Format(Constants.PdfPreviewUrl, SelectedId);

        /// <summary>
        /// Index of the current Payment within PaymentMethods, for a picker. It is -1 when no
        /// method is chosen, the list is empty, or the loaded method is not in the list. For
        /// example, methods [Cash, PayPal] with Payment PayPal give 1.
        /// </summary>
        public int PaymentSelectedIndex
        {
            get
            {
                if (Payment == TypePayment.None || PaymentMethods.Count == 0)
                    return -1;

                PaymentModel paymentMethod = PaymentMethods.FirstOrDefault(i => i.TypePayment == Payment);
                if (paymentMethod != null)
                    return PaymentMethods.IndexOf(paymentMethod);

                return -1;              
            }
        }

        /// <summary>
        /// Server keys for quote_payment_type. ConfirmAsync stops on None before the lookup; any
        /// type absent from this map makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static IDictionary<TypePayment, string> MapPayment = new Dictionary<TypePayment, string>
        {
            {TypePayment.BankTransfer, "transfer"},
            {TypePayment.Cash, "cash"},
            {TypePayment.CreditCard, "debit_card"},
            {TypePayment.CreditCardNational,"credit_card" },
            {TypePayment.PayPal,"paypal" },
            {TypePayment.Satispay,"satispay" }
        };

        public async Task UpdateAsync()
        {
            // Both requests start before the try block. The details observable becomes a task
            // whose projection fills the model through InitModel.
            var taskRating = this.RatingViewModel.GetDetails().ToTask();
            var taskDetails = _service.GetDetailsEstimate(UserId, SelectedId)
                                      .Select(resp =>
                                      {
                                          InitModel(resp);
                                          return Unit.Default;
                                      })
                                      .ToTask();
            try
            {
                Loading.Show();
                // WhenAll waits for both tasks, so the spinner stays until the slower one ends. A
                // fault from either is rethrown here and passed to OnError.
                await Task.WhenAll(taskRating, taskDetails);
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            finally
            {
                Loading.Hide();
            }
        }

        private async Task ConfirmAsync(DateTime? date,TypePayment paymant)
        {
            // Without a chosen payment method, confirmation stops with a toast before any dialog
            // opens.
            if (Payment == TypePayment.None)
            {
                ShowToast(TEstimate.Confirmed.NullPaymant);
                return;
            }
            
            string vat = "";

            // Only a Received estimate needs the emergency agreement and a tax code; in any other
            // state vat stays empty.
            if(State == StateEstimate.Received)
            {
                // Emergency estimates require the collateral-damage agreement to be ticked.
                if (Type == TypeWarning.Emergency && !Agreement)
                {
                    ShowToast(TEstimate.EmergencyCollateralDamagesNotAccepted);
                    return;
                }

                // CheckVatAsync may prompt for a code. It returns an empty code when the user
                // already has one on file.
                var (isValid,codFiscale) = await CheckVatAsync();
                if (!isValid)
                    return;
                vat = codFiscale;
            }
            
            string body = string.Format(TEstimate.Confirmed.Message,
                                        UserViewModel.User.user_name,
                                        Nr,
                                        ProfessionalName,
                                        Constants.ApplicationName);

            var dialog = Locator.Current.GetService<IDialog>();
            // DismissOnClick is false, so the dialog stays open during the request. The action
            // closes it only after the server accepts the confirmation; on error it remains open.
            var button = new DialogButton
            {
                Text = TGeneral.Close,
                DismissOnClick = false,
                Action = async() => 
                {
                    bool isValid = false;
                    try
                    {
                        // If the user kept the loaded date, an empty string is sent; otherwise the
                        // date is converted with AppDateToServer.
                        string dateToServer = (_dateFromServer == date.Value) ? "" : date.Value.AppDateToServer();
                        var request = new EstimateConfirmDto
                        {
                            quote_id = SelectedId.ToString(),
                            quote_client_appointment_date = dateToServer,
                            quote_payment_type = MapPayment[paymant],
                            user_vat = vat
                        };
                        Loading.Show();
                        var resp = await _service.ConfirmEstimate(request)
                                                 .ToTask();
                        // InitResponse turns a non-empty error field into an OnError call and
                        // returns false.
                        isValid = InitResponse(resp);
                        if (isValid)
                        {
                            await dialog.DimissAsync(true);
                            Navigation.GoBack();
                        }
                    }
                    catch(Exception ex)
                    {
                        OnError(ex);
                    }
                    finally
                    {
                        Loading.Hide();
                    }
                }
            };
            await dialog.ShowAsync(TEstimate.Confirmed.TitleDialog, body, new[] {button});
        }

        private async Task RejectedAsync()
        {
            string body = string.Format(TEstimate.Rejected.Message,
                                        UserViewModel.User.user_name,
                                        Nr,
                                        ProfessionalName,
                                        Constants.ApplicationName);

            var dialog = Locator.Current.GetService<IRejectDialog>();
            // This validator refuses an empty list, or a single empty entry, after showing a
            // toast. At least one reason or some non-empty free text is therefore required before
            // it returns true.
            var dialogButton = await dialog.ShowAsync(State, ProfessionalName, body, (IList<string> list) =>
            {
                if (list.Count == 0)
                {
                    ShowToast(TEstimate.Rejected.NullReasons);
                    return false;
                }
                if(list.Count == 1 && string.IsNullOrEmpty(list[0]))
                {
                    ShowToast(TEstimate.Rejected.NullText);
                    return false;
                }

                return true;
            });
            // A cancelled dialog sends nothing. Otherwise its Data is read as the reason list.
            if (!dialogButton.IsCancel)
            {
                var reason = dialogButton.Data as IList<string>;
                await RejectedAsync(reason);
            }
        }

        /// <summary>
        /// The reasons are serialized to JSON in one field. There is no catch here, so a failing
        /// request propagates out of this method after the spinner is hidden.
        /// </summary>
        private async Task RejectedAsync(IList<string> reason)
        {
            var request = new EstimateRejectDto
            {
                quote_id = SelectedId.ToString(),
                quote_rejection_reason = reason.ToJSON()
            };
            bool isValid = false;
            try
            {
                Loading.Show();
                var resp = await _service.RejectEstimate(request)
                                         .ToTask();
                 isValid = InitResponse(resp);
            }
            finally
            {
                Loading.Hide();
            }
            // Navigation back happens only after the spinner is hidden and the server has reported
            // no error.
            if (isValid)
                Navigation.GoBack();
        }

        private Task<DialogResult> GetVatCodeResultAsync()
        {
            var dialog = Locator.Current.GetService<IUserTaxCodeDialog>();
            return dialog.ShowAsync();
        }

        /// <summary>
        /// Returns the validity flag and the entered code. Users who already have a code on file
        /// pass with an empty string and see no dialog.
        /// </summary>
        private async Task<(bool isValid,string codFiscale)> CheckVatAsync()
        {
            string codFiscale = "" ;
            bool isValid = UserViewModel.HaveCodFiscale;
            if (isValid)
                return (isValid, codFiscale);

            var dialogResult = await GetVatCodeResultAsync();
            // A null Data becomes an empty string and is handled the same way as a cancel.
            codFiscale = dialogResult.Data?.ToString() ?? "";
            if (dialogResult.IsCancel || string.IsNullOrEmpty(codFiscale))
            {
                ShowToast(TGeneral.UserRequiredCodFiscal);
                return (false, codFiscale);
            }

            // A code of any length other than 11 or 16 keeps the general invalid message and
            // fails.
            isValid = false;
            var message = TGeneral.UserRequiredCodGeneralInvalid;

            // An 11-character code must be all digits. For example, "12345678901" passes, while
            // the same length with a letter fails with the VAT message.
            if (codFiscale.Length == 11)
            {
                isValid = codFiscale.IsOnlyNumbers();
                if (!isValid)
                {
                    message = TGeneral.UserRequiredCodVatInvalid;
                }
            }
            else if (codFiscale.Length == 16)
            {
                // A 16-character code needs at least one digit and one letter; each flag latches
                // once it becomes true. Sixteen letters fail, and so do sixteen digits.
                bool haveLetter = false;
                bool haveNumber = false;
                foreach (char c in codFiscale)
                {
                    if (!haveNumber) haveNumber = char.IsNumber(c);
                    if (!haveLetter) haveLetter = char.IsLetter(c);
                }
                isValid = haveNumber & haveLetter;
                if (!isValid)
                {
                    message = TGeneral.UserRequiredCodFiscalInvalid;
                }
            }

            if (!isValid)
            {                
                ShowToast(message);
            }            

            return (isValid, codFiscale);
        }

        private Task ShowAgreementDialogAsync()
        {
            var dialog = Locator.Current.GetService<IDialog>();
            // The user's name is formatted into the agreement text, and the dialog offers only an
            // OK button.
            return dialog.ShowAsync(TEstimate.AgreementInfo, string.Format(TEstimate.AgreementMessageFormated, UserViewModel.User.user_name), new[] {DialogButton.OkButton}, false);
        }

        /// <summary>
        /// An error reply also signals ThereIsUpdate through OnUpdate before the error is reported.
        /// </summary>
        private bool InitResponse(ResponseDto resp)
        {
            if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.ThereIsUpdate);
                OnError(new Exception(resp.error));
                return false;
            }
            return true;
        }

        private async Task ShowComplainDialogAsync()
        {            
            // The server check runs first. An existing report for this estimate stops the flow
            // with a toast, and a failed check is reported and also stops it.
            try
            {
                Loading.Show();
                var resp_my_report = await _service.CheckIfHaveComplain(new ComplainRequestDto() { quote_id = Id }).ToTask();
                if (resp_my_report.IsValid() && resp_my_report.data.already_has_report > 0)
                {
                    ToastService.ShowMessage("Hai gia' inoltrato un reclamo per queto preventivo");
                    return;
                }
            }
            catch (Exception ex)
            {
                OnError(ex);
                return;
            }
            finally
            {
                Loading.Hide();
            }
            // This line is reached when the check found no report or the response was not valid;
            // in both cases the complaint dialog opens.
            var dialog = Locator.Current.GetService<IComplainDialog>();
            await dialog.ShowAsync(UserId, Id);           
        }

        /// <summary>
        /// Runs inside the details observable's Select during UpdateAsync.
        /// </summary>
        private void InitModel(ResponseDto<EstimateDto> resp)
        {
            // An invalid response is reported, and every property keeps its previous value.
            if (!resp.IsValid())
            {
                OnUpdate(UpdateState.ThereIsUpdate);
                OnError(resp.CreateException());
                return;
            }

            // Missing quote details or professional data signal an update without raising an
            // error, and the properties stay unchanged.
            if (resp.data ?.quote_details == null ||
                resp?.data?.professionist_data.IsNullOrEmpty() == true)
            {
                OnUpdate(UpdateState.ThereIsUpdate);

                return;
            }

            var data = resp.data;

            // State is set first because Info.Number below depends on it.
            State = data.quote_details.status_name_alias.ToStateEstimate();

            // Number uses the request serial while the state is Request and the estimate serial
            // otherwise. Technician and ProId fall back to empty strings when their lists are
            // empty.
            Info = new EstimateInfoViewModel
            {
                Date = data.quote_details.quote_created.CustomDateServerParseExact(),
                Number = State == StateEstimate.Request ? data.quote_details.quote_serial_nr : data.quote_details.quote_estimate_serial_number,
                State = State,
                Technician =  data.technician_data.IsNullOrEmpty() ? "" : data.technician_data[0].user_name,
                ProId = data.professionist_data.IsNullOrEmpty() ? "" : data.professionist_data[0].user_id,
                TypeWarning = data.quote_details.quote_type.ToTypeWarning(),
            };
            // Kept in the static field so the confirm and reject dialog texts can show it.
            Nr = Info.Number;

            ServiceName = data.quote_details.service_name;

            ProfessionalName = data.professionist_data.IsNullOrEmpty() ? "" : data.professionist_data[0].user_name;

            Price = data.general_total;

            Time = data.quote_details.quote_work_estimation_time;

            var dateAppointment = data.quote_details.quote_appointment_date.CustomDateServerParseExactNullable();
            var clientAppointment = data.quote_details.quote_client_appointment_date.CustomDateServerParseExactNullable();

            // The client's appointment date takes precedence over the professional's; either may
            // be null.
            Date = clientAppointment ?? dateAppointment;
            // Remembered so ConfirmAsync can tell whether the user changed the date.
            _dateFromServer = Date;

            Payment = data.quote_details.payment_method_name.ToTypePayment();

            Note = data.quote_details.quote_note_for_client;

            Type = data.quote_details.quote_type.ToTypeWarning();

            var methods = data.quote_details.all_professional_payments_methods;

            // The list is cleared before refilling, so a reload does not duplicate entries. Method
            // names that map to None are skipped.
            PaymentMethods.Clear();
            if (!methods.IsNullOrEmpty())
            {
                foreach (var item in data.quote_details.all_professional_payments_methods)
                {
                    var type = item.payment_method_name_alias.ToTypePayment();
                    if (type != TypePayment.None)
                    {
                        PaymentMethods.Add(new PaymentModel(type));
                    }
                }
            }
        }

    }
}
