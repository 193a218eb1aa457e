/*
 * Runs a payment for a quote inside a web view: `InitialiazeAsync` requests a payment and
 * publishes its redirect URL for the view to load. The view model registers itself with the
 * JavaScript interface so it receives navigation callbacks. When a page on `Constants.PaymentHost`
 * finishes loading, it runs a script that reads the page's transaction status. On success it shows
 * a toast and calls `onSuccess`; otherwise it reports an error and goes back.
 */
using System;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using HouseProject.Core.Dto;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Rx.Core.Views;
using Splat;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class PaymentViewModel : BaseViewModel, IWebViewNavigation
    {
        /// <summary>
        /// Returns true only when an element with id `transaction_status` exists and its inner HTML
        /// is exactly `success`; a missing element gives false.
        /// </summary>
        private const string PaypalFunction = @"(function (){
    var elem = document.getElementById('transaction_status');
    if(elem == undefined)
        return false;
    return elem.innerHTML == 'success';
})();";

        private readonly IEstimateService _service;

        private readonly IJavascriptInterface _javascriptInterface;

        private readonly Action _onSuccess;

        private string _Url;

        public PaymentViewModel(int quoteId, TypePayment payment,
            IJavascriptInterface javascriptInterface, Action onSuccess, IEstimateService service = null)
        {
            _javascriptInterface = javascriptInterface;
            // Routes the web view's navigation callbacks on this interface back to this view
            // model.
            _javascriptInterface.WeakDelegate = this;
            _onSuccess = onSuccess;
            _service = service ?? Locator.Current.GetService<IEstimateService>();
            QuoteId = quoteId;
            Payment = payment;
        }

        public int QuoteId { get; }
        
        public TypePayment Payment { get; }

        public string Url
        {
            get => _Url;
            set => this.RaiseAndSetIfChanged(ref _Url, value);
        }

        /// <summary>
        /// Only pages whose host equals `Constants.PaymentHost` trigger the status check; every
        /// other page is ignored.
        /// </summary>
        public async void DidFinishNavigation(string url)
        {
            Uri uri = new Uri(url);
            if (uri.Host == Constants.PaymentHost)
            {
                await CheckStatusAsync();
            }
        }

        public void DidReceiveScriptMessage(string body)
        {
        }

        /// <summary>
        /// Answers true for every URL, placing no limit on navigation.
        /// </summary>
        public bool DidStartNavigation(string url)
        {
            return true;
        }

        public override async Task InitialiazeAsync()
        {
            try
            {
                Loading.Show();
                // The request carries only the quote id; the payment type held in `Payment` is not
                // sent.
                ResponseDto<PaymentResponseDto> resp = await _service.PayAsync(new PaymentRequestDto
                {
                    quote_id = QuoteId,
                }).ToTask();

                if (!resp.IsValid())
                {
                    await OnErrorAndGoBack(resp.CreateException());
                    return;
                }
                // Url stays null when the response has no data, so no page is loaded.
                Url = resp.data?.redirect_url;
            }
            catch (Exception e)
            {
                await OnErrorAndGoBack(e);
            }
            finally
            {
                // Hides the spinner on every path, including the error and early-return paths.
                Loading.Hide();
            }
        }

        private async Task CheckStatusAsync()
        {
            try
            {
                string res = await _javascriptInterface.EvaluateJavaScriptAsync(PaypalFunction);
                // Both `1` and `true` count as success, so either string form of the script's
                // boolean is accepted.
                bool isSuccess = res == "1" || res == "true";
                string msg = isSuccess ? "Payment successful" : "Failed payment";
                ToastService?.ShowMessage(msg, ToastLength.Long);
                if (isSuccess)
                {
                    _onSuccess?.Invoke();
                    return;
                }
                // A false result is treated as a failure: after the toast the screen reports an
                // error and goes back.
                await OnErrorAndGoBack();
            }
            catch (Exception e)
            {
                await OnErrorAndGoBack(e);
            }
        }
    }
}
