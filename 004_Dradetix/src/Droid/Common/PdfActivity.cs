/*
 * Shows a remote PDF in a portrait screen. Callers build the Intent with CreateIntent, which
 * stores the address and the title as extras; OnCreate reads them, downloads the whole file with
 * HttpClient into the app's files directory, then hands that file to the PDFView with this
 * activity as its load and error listener. LoadComplete hides the progress bar, and a failed
 * download or a viewer error goes through ShowError, which also shows a toast.
 */
using System;
using System.IO;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Github.Evdalix.Pdfviewer;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Dradetix.Core.Screens;
using Rx.Droid.App;

namespace Dradetix.Droid.Common.Activties
{
    /// <summary>
    /// Downloads the PDF at an address and shows it under the given title.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class PdfActivity : RxAppCompatActivity, IOnLoadCompleteListener, IOnErrorListener
    {
        /// <summary>
        /// CreateIntent writes and OnCreate reads the extras under these keys, so both sides stay
        /// in step.
        /// </summary>
        private const string UrlExtra = "pdf_url_extra";
        private const string TitleExtra = "pdf_title_extra";

        private ProgressBar _progressBar;

        public static Intent CreateIntent(Context context, string url, string title)
        {
            var intent = new Intent(context, typeof(PdfActivity));
            intent.PutExtra(UrlExtra, url);
            intent.PutExtra(TitleExtra, title);
            return intent;
        }

        /// <summary>
        /// Every opening writes over the same file.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_pdf);
            // A missing extra leaves the title null.
            Title = Intent.GetStringExtra(TitleExtra);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progress_bar);
            var file = new Java.IO.File(Path.Combine(FilesDir.AbsolutePath, "document.pdf"));
            try
            {
                // The whole body is read into memory before it is written; the client is disposed
                // once the bytes arrive.
                using (var client = new HttpClient())
                {
                    File.WriteAllBytes(file.AbsolutePath, await client.GetByteArrayAsync(Intent.GetStringExtra(UrlExtra)));
                }
            }
            catch (Exception)
            {
                // The catch covers the download and the file write alike; returning here means the
                // viewer is never set up.
                ShowError();
                return;
            }

            // This runs after the await, so Android has already had OnCreate return before the PDF
            // loads.
            FindViewById<PDFView>(Resource.Id.pdfview_contract)
                .FromFile(file)
                .OnLoad(this)
                .OnError(this)
                .Load();
        }

        /// <summary>
        /// The page count is not used; the call only ends the loading state.
        /// </summary>
        public void LoadComplete(int nbPages)
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// A viewer failure ends the same way as a failed download.
        /// </summary>
        public void OnError(Java.Lang.Throwable t)
        {
            ShowError();
        }

        private void ShowError()
        {
            _progressBar.Visibility = ViewStates.Gone;
            Toast.MakeText(this, TDradetixGeneral.GeneralError, ToastLength.Short).Show();
        }
    }
}
