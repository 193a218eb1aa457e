// Stand-in of android.webkit's WebView: loads pages over HTTP and keeps their HTML; it runs no JavaScript.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        /// <summary>
        /// Requests carry no User-Agent header, unlike Android's WebView, which sends its own.
        /// </summary>
        static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        WebViewClient _client = new WebViewClient();
        WebChromeClient _chrome = new WebChromeClient();
        int _load;

        public WebView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public string Title { get; private set; }

        public int Progress { get; private set; }

        internal string Html { get; private set; }

        internal string Error { get; private set; }

        internal bool Paused { get; private set; }

        internal bool Destroyed { get; private set; }

        internal Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();

        public void SetWebChromeClient(WebChromeClient client) => _chrome = client ?? new WebChromeClient();

        /// <summary>
        /// What the page asks for (a file to upload, the camera) goes to this client; with no script engine the caller plays the page.
        /// </summary>
        public WebChromeClient WebChromeClient => _chrome;

        public void AddJavascriptInterface(Java.Lang.Object @object, string name) => JavascriptInterfaces[name] = @object;

        public void OnPause() => Paused = true;

        public void OnResume() => Paused = false;

        public void Destroy() => Destroyed = true;

        /// <summary>
        /// Scripts are not run: the callback receives the JavaScript value null.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            if (resultCallback != null)
            {
                Post(() => resultCallback.OnReceiveValue(new Java.Lang.String("null")));
            }
        }

        /// <summary>
        /// Fetches the page as a browser does: page started, redirects offered to ShouldOverrideUrlLoading,
        /// then progress 100 and page finished on the UI thread.
        /// </summary>
        public void LoadUrl(string url)
        {
            var load = ++_load;
            Url = url;
            Progress = 10;
            _client.OnPageStarted(this, url, null);
            Task.Run(() => Fetch(url)).ContinueWith(t => Post(() =>
            {
                if (load != _load)
                {
                    return;
                }
                var (finalUrl, html, error, overridden) = t.Result;
                if (overridden)
                {
                    return;
                }
                Url = finalUrl;
                Html = html;
                Error = error;
                var title = html == null ? null : Regex.Match(html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Title = title != null && title.Success ? System.Net.WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : null;
                Progress = 100;
                _chrome.OnProgressChanged(this, 100);
                _client.OnPageFinished(this, finalUrl);
            }));
        }

        async Task<(string Url, string Html, string Error, bool Overridden)> Fetch(string url)
        {
            for (var hops = 0; hops < 10; hops++)
            {
                if (url == "about:blank")
                {
                    return (url, "", null, false);
                }
                try
                {
                    if (url.StartsWith("file://"))
                    {
                        // The file is read whatever Settings.AllowFileAccess says, unlike Android,
                        // which refuses file URLs when that setting is false.
                        return (url, await System.IO.File.ReadAllTextAsync(new Uri(url).LocalPath), null, false);
                    }
                    using (var response = await Http.GetAsync(url))
                    {
                        var location = response.Headers.Location;
                        if ((int)response.StatusCode / 100 != 3 || location == null)
                        {
                            return (url, await response.Content.ReadAsStringAsync(), response.IsSuccessStatusCode ? null : "HTTP " + (int)response.StatusCode, false);
                        }
                        var next = new Uri(new Uri(url), location).ToString();
                        var overridden = await RunOnUi(() => _client.ShouldOverrideUrlLoading(this, next));
                        if (overridden)
                        {
                            return (url, null, null, true);
                        }
                        url = next;
                    }
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is System.IO.IOException || ex is InvalidOperationException || ex is UriFormatException)
                {
                    return (url, null, ex.Message, false);
                }
            }
            return (url, null, "too many redirects", false);
        }

        Task<T> RunOnUi<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            if (!Post(() =>
            {
                try { done.SetResult(func()); }
                catch (Exception ex) { done.SetException(ex); }
            }))
            {
                done.SetCanceled();
            }
            return done.Task;
        }

        internal override void Describe(List<string> parts)
        {
            if (Url != null)
            {
                parts.Add("[url " + Url + "]");
            }
            if (!string.IsNullOrEmpty(Title))
            {
                parts.Add(Device.Screen.Quote(Title));
            }
            if (Error != null)
            {
                parts.Add("[error " + Error + "]");
            }
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public bool DomStorageEnabled { get; set; }

        public bool AllowFileAccess { get; set; } = true;

        public bool AllowFileAccessFromFileURLs { get; set; }

        public bool AllowUniversalAccessFromFileURLs { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        [Obsolete]
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress)
        {
        }

        public virtual void OnPermissionRequest(PermissionRequest request) => request.Deny();

        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        public abstract class FileChooserParams : Java.Lang.Object
        {
        }
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public abstract class PermissionRequest : Java.Lang.Object
    {
        public abstract Android.Net.Uri Origin { get; }

        public abstract string[] GetResources();

        public abstract void Grant(string[] resources);

        public abstract void Deny();
    }
}
