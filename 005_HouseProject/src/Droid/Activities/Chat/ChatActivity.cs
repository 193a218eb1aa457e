/*
 * Hosts a chat page in a WebView whose address comes from the static ViewModel, which the caller
 * sets before starting the activity. SetupUserInterface configures the WebView, a chrome client
 * that handles file-chooser and permission requests, and a JavaScript bridge.
 * SetupReactiveSubscriptions then hides the loading view once the page has fully loaded. Leaving
 * the activity blanks the page unless the page has first signalled through the bridge that the
 * gallery is about to open, and resuming reloads the chat if it was blanked. Images the user picks
 * come back through OnActivityResult to the WebView callback that is waiting for them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Helpers;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Java.Lang;
using Java.Interop;

namespace HouseProject.Droid.Activities.Chat
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class ChatActivity : BaseBackActivity
    {
        /// <summary>
        /// Request code that links the chooser started in SetupUserInterface to its result in
        /// OnActivityResult; results with any other code are ignored here.
        /// </summary>
        private static int FILECHOOSER_RESULTCODE = 1;
    
        [InjectView(Resource.Id.WebView)]
        private WebView WebView { get; set; }

        /// <summary>
        /// Static hand-off: ChatMenuActivity assigns a new ChatViewModel here just before starting
        /// this activity, and FileChooserWebChromeClient reads its Url when deciding permission
        /// requests. If it is null at creation, the activity finishes at once.
        /// </summary>
        public static ChatViewModel ViewModel { get; set; }

        /// <summary>
        /// WebView file-chooser callback waiting for a result; it is set when the page asks for a
        /// file and cleared once a result is delivered, so each request is answered once.
        /// </summary>
        private IValueCallback mUploadMessage;
        private CustomWebViewClient CustomWebView;
        /// <summary>
        /// The page sets this through the JavaScript bridge just before it opens the picker, so
        /// OnPause does not blank the chat while the chooser activity is on top; OnResume resets
        /// it.
        /// </summary>
        private bool galleryWillOpen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Window.ClearFlags(WindowManagerFlags.Fullscreen);

            SetContentView(Resource.Layout.activity_chat);

            if (ViewModel == null) {
                Finish();
                return;
            }

            SetupUserInterface();
        }

        protected override void OnPause()
        {
            base.OnPause();

            Console.WriteLine("----------------------");
            Console.WriteLine("GalleryWillOpen: " + galleryWillOpen.ToString());
            Console.WriteLine("----------------------");

            // Blanking the page on pause stops the chat content while the user is away, and
            // OnResume loads it again; skipping this while the gallery is open keeps the page
            // alive to receive the picked file.
            if (!galleryWillOpen)
            {
                DestroyWebView();
            }
            
            WebView.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            WebView.OnResume();
            // about:blank means OnPause unloaded the chat, so it is loaded again; if the gallery
            // flag kept the page alive, nothing is reloaded.
            if (WebView.Url == "about:blank" && ViewModel != null)
            {
                WebView.LoadUrl(ViewModel.Url);
            }
            galleryWillOpen = false;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            WebView?.Destroy();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
        {
            if (requestCode == FILECHOOSER_RESULTCODE)
            {
                if (null == mUploadMessage) return;

                // A cancelled pick or a missing intent yields null, which tells the WebView that
                // nothing was chosen; otherwise the WebView receives a single-element array
                // holding the picked content Uri.
                Java.Lang.Object[] results = intent == null || resultCode != Android.App.Result.Ok ? null : new Android.Net.Uri[] { Android.Net.Uri.Parse(intent.DataString) };

                mUploadMessage.OnReceiveValue(results);
                // Cleared so that a later result cannot be sent to a callback that has already
                // been answered.
                mUploadMessage = null;
            }
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = TProfessionals.Chat;

            // Whatever the page asks to accept, the chooser offers only openable image content.
            var webChromeClient = new FileChooserWebChromeClient((uploadMsg, acceptType, capture) => 
            {
                mUploadMessage = uploadMsg;
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionGetContent);
                intent.AddCategory(Android.Content.Intent.CategoryOpenable);
                intent.SetType("image/*");
                StartActivityForResult(Android.Content.Intent.CreateChooser(intent, "File Chooser"), FILECHOOSER_RESULTCODE);
            });

            WebView.Settings.JavaScriptEnabled = true;
            WebView.Settings.AllowFileAccessFromFileURLs = true;
            WebView.Settings.AllowUniversalAccessFromFileURLs = true;
            WebView.SetWebChromeClient(webChromeClient);
            CustomWebView = new CustomWebViewClient();
            WebView.SetWebViewClient(CustomWebView);
            // The page calls this object under the name "jsInterface" to flag that the gallery
            // will open; see OnPause.
            var jsInterface = new JsInterface(WillOpenGalleryCallback);
            WebView.AddJavascriptInterface(jsInterface, "jsInterface");

            WebView.LoadUrl(ViewModel.Url);
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            
            // CustomWebView is assigned in SetupUserInterface, so this subscription needs that
            // method to have run first.
            CustomWebView.WhenPageFinished.Subscribe(obj => 
            {
                LoadingView.Hide();
            })
            .DisposeWith(SubscriptionDisposables);
        }

        private void DestroyWebView() 
        {
            WebView.LoadUrl("about:blank");
        }

        private void WillOpenGalleryCallback() 
        {
            galleryWillOpen = true;
        }
    }

    public class CustomWebViewClient : WebViewClient
    {
        private readonly System.Reactive.Subjects.Subject<System.Reactive.Unit> _subjectPageFinished = new System.Reactive.Subjects.Subject<System.Reactive.Unit>();
        /// <summary>
        /// Exposes the subject as an observable only, so subscribers cannot push values into it.
        /// </summary>
        public System.IObservable<System.Reactive.Unit> WhenPageFinished { get { return _subjectPageFinished.AsObservable(); } }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // Only a finish reported at 100% progress emits, so the loading view hides only when
            // the page is fully loaded.
            if (view.Progress == 100)
            {
                _subjectPageFinished.OnNext(System.Reactive.Unit.Default);
            }
        }
    }

    class FileChooserWebChromeClient : WebChromeClient 
    {
        Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback;

        public FileChooserWebChromeClient(Action<IValueCallback, Java.Lang.String, Java.Lang.String> callback)
        {
            this.callback = callback;
        }

        public override void OnPermissionRequest(PermissionRequest request)
        {
            // The grant-or-deny decision is posted to the main thread handler.
            Dradetix.Core.MainApp.MainThreadHandler.Invoke(() =>
            {
                if (IsChatOrigin(request.Origin))
                {
                    // The page receives every resource it asked for, but only when the request
                    // comes from the same origin as the chat URL.
                    request.Grant(request.GetResources());
                }
                else
                {
                    request.Deny();
                }
            });
        }

        private static bool IsChatOrigin(Android.Net.Uri origin)
        {
            var chatUrl = ChatActivity.ViewModel?.Url;
            // A missing origin or an empty chat URL denies the request.
            if (origin == null || string.IsNullOrEmpty(chatUrl)) return false;
            var chatUri = Android.Net.Uri.Parse(chatUrl);
            return string.Equals(origin.Scheme, chatUri.Scheme, StringComparison.OrdinalIgnoreCase)
                && string.Equals(origin.Host, chatUri.Host, StringComparison.OrdinalIgnoreCase)
                && origin.Port == chatUri.Port;
        }

        public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
        {
            // The accept type and capture arguments are passed as null, so fileChooserParams is
            // ignored. Returning true tells the WebView that filePathCallback will be answered
            // later, in OnActivityResult.
            callback?.Invoke(filePathCallback, null, null);
            return true;
        }

        /// <summary>
        /// Exported to Java under this name, so WebView versions that call the older
        /// openFileChooser method reach the same handler.
        /// </summary>
        [Export]
        public void openFileChooser(IValueCallback uploadMsg, Java.Lang.String acceptType, Java.Lang.String capture)
        {
            callback(uploadMsg, acceptType, capture);
        }
    }
}
