/*
 * Runs a payment flow in a WebView for one quote and payment type. CreateIntent packs both as int
 * extras, and OnCreate reads them back, sets up the WebView and its two clients, and builds the
 * PaymentViewModel. That view model gets this activity as its JavaScript interface and OnSuccess
 * as its completion callback. It drives page loads through a one-way binding into Url. MyBrowser
 * reports each navigation start and finish to WeakDelegate, and WebChrome feeds load progress into
 * the progress bar.
 */
using System;
using System.Reactive.Disposables;
using System.Runtime;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Activities.EmergencyRequest;
using Rx.Core.Extensions;
using ReactiveUI;
using ScreenOrientation = Android.Content.PM.ScreenOrientation;

namespace HouseProject.Droid.Activities.MyRequest
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class PaymentActivity : BaseBackActivity<PaymentViewModel>, IJavascriptInterface
    {
        /// <summary>
        /// CreateIntent and OnCreate use these keys, so the names must stay the same in both.
        /// </summary>
        public const string QuoteIdExtra = "quote_id_extra";
        public const string PaymentTypeExtra = "payment_type_extra";

        /// <summary>
        /// Turns the WebView's IValueCallback into a Task. The completion source is made on the
        /// first GetResponseAsync call, later calls return the same task, and OnReceiveValue
        /// completes it. Because TrySetResult is used, only the first value counts.
        /// </summary>
        private class JavascriptEvalReponse : Java.Lang.Object, IValueCallback
        {
            private TaskCompletionSource<string> _evaluateJavaScriptTask;

            public Task<string> GetResponseAsync()
            {
                if (_evaluateJavaScriptTask != null)
                {
                    return _evaluateJavaScriptTask.Task;
                }

                _evaluateJavaScriptTask = new TaskCompletionSource<string>();
                return _evaluateJavaScriptTask.Task;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                _evaluateJavaScriptTask.TrySetResult(value.ToString());
            }
        }

        [Weak]
        private IWebViewNavigation _webViewNavigation;

        private WebView _webView;
        private ProgressBar _progressBar;
        private string _url;
        /// <summary>
        /// The setter loads a page only on a real change. Setting the same URL twice loads it once,
        /// and a null or empty value is stored but not loaded.
        /// </summary>
        private string Url
        {
            get => _url;
            set
            {
                if (_url == value)
                {
                    return;
                }

                _url = value;

                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                _webView.LoadUrl(value);
            }
        }

        /// <summary>
        /// The payment type is stored as its int value; OnCreate casts it back to the enum.
        /// </summary>
        public static Intent CreateIntent(Context context, int quoteId, TypePayment payment)
        {
            var intent = new Intent(context, typeof(PaymentActivity));
            intent.PutExtra(QuoteIdExtra, quoteId);
            intent.PutExtra(PaymentTypeExtra, (int) payment);
            return intent;
        }

        public IWebViewNavigation WeakDelegate { get => _webViewNavigation; set => _webViewNavigation = value; }

        public Task<string> EvaluateJavaScriptAsync(string javascript)
        {
            var javascriptEvalReponse = new JavascriptEvalReponse();
            // A new callback object is made for each call, so each evaluation gets its own task.
            _webView.EvaluateJavascript(javascript, javascriptEvalReponse);
            return javascriptEvalReponse.GetResponseAsync();
        }

        public string GetPostMessageFunctionCallback(string function)
        {
            return "";
        }

        private class MyBrowser : WebViewClient
        {
            [Weak]
            private readonly PaymentActivity _activity;

            public MyBrowser(PaymentActivity activity)
            {
                _activity = activity;
            }

            [System.Obsolete]
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // With no activity or no delegate, the ?? true makes the URL load; otherwise the
                // delegate decides.
                var shouldLoadUrl = _activity?.WeakDelegate?.DidStartNavigation(url) ?? true;
                if (shouldLoadUrl)
                {
                    view.LoadUrl(url);
                }

                // Returning true tells the WebView not to load the URL itself, so the page loads
                // only through the LoadUrl call above, and only when allowed.
                return true;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                _activity?.WeakDelegate?.DidFinishNavigation(url);
            }
        }

        private class WebChrome : WebChromeClient
        {
            [Weak]
            private readonly PaymentActivity _activity;

            public WebChrome(PaymentActivity activity)
            {
                _activity = activity;
            }

            public override void OnProgressChanged(WebView view, int newProgress)
            {
                base.OnProgressChanged(view, newProgress);
                _activity?.OnProgressChanged(newProgress);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(HouseProject.Droid.Resource.Layout.common_webview);
            _webView = FindViewById<WebView>(Resource.Id.webview);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progress_bar);
            _progressBar.Visibility = ViewStates.Gone;

            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.DomStorageEnabled = true;
            _webView.Settings.AllowFileAccess = true;

            _webView.SetWebChromeClient(new WebChrome(this));
            _webView.SetWebViewClient(new MyBrowser(this));

            // Missing extras fall back to quote id 0 and payment type -1.
            var quoteId = Intent.GetIntExtra(QuoteIdExtra,0);
            var payment = (TypePayment)Intent.GetIntExtra(PaymentTypeExtra, -1);
            Title = payment.ToStringPayment();
            ViewModel = new PaymentViewModel(quoteId, payment, this, OnSuccess);
            RegisterViewModel(ViewModel);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            // Each Url change in the view model goes through the Url setter, which starts the page
            // load.
            this.OneWayBind(ViewModel, vm => vm.Url, v => v.Url)
                .DisposeWith(SubscriptionDisposables);
        }

        private void OnSuccess()
        {
            var intent = new Intent(this, typeof(MyRequestDetailActivity));
            // ClearTop closes every activity above an existing MyRequestDetailActivity in the
            // task, this one included, instead of stacking another copy on top.
            intent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
        }

        private void OnProgressChanged(int newProgress)
        {
            // The bar shows only while loading is partway done: a value of 45 shows it at 45,
            // while 0 and 100 hide it.
            _progressBar.Visibility = newProgress > 0 && newProgress < 100 ? ViewStates.Visible : ViewStates.Gone;
            _progressBar.Progress = newProgress;
        }

        private void SetTitle(string title)
        {
            Title = title;
        }
    }
}
