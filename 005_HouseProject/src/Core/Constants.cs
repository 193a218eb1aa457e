/*
 * Gathers app-wide settings: the API base address and the addresses derived from it, date and time
 * formats for the app and the server, image size limits, file paths and the address type choices.
 * Derived addresses are properties computed on each read, so they follow any change to the static
 * ApiUrl field. DownloadedPDFLocation, by contrast, is a field computed once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dradetix.Core.Screens;
using Dradetix.Droid.Common.Activties;
using HouseProject.Core.Models;
using Plugin.CurrentActivity;

namespace HouseProject.Core
{
    public static class Constants
    {
        /// <summary>
        /// Combining with an absolute path such as /rtc replaces the whole path of ApiUrl, keeping
        /// only its scheme and host. The same holds for ChatUrl and for the privacy and terms
        /// addresses.
        /// </summary>
        public static string VideoChatUrl => new Uri(new Uri(ApiUrl), "/rtc").AbsoluteUri;

        public static string ChatUrl => new Uri(new Uri(ApiUrl), "/chat/chat_iframe").AbsoluteUri;

        /// <summary>
        /// Only the host name, with no scheme, port or path.
        /// </summary>
        public static string PaymentHost => new Uri(ApiUrl).Host;

        public const string One_Signal_App_Id = "<onesignal-app-id>";

        public const string DeleteFromServer = "DELETE_FROM_SERVER";

        public const string DateMonthApp = "dd MMMMM yyyy";

        public const string DateApp = "dd/MM/yyyy";

        /// <summary>
        /// Same pattern as DateFormatServer.
        /// </summary>
        public const string DateAllServer = "yyyy-MM-dd HH:mm:ss";

        public const string Format_Hour_Minutes = "HH:mm";

        public const string DateAndHourApp = "dd/MM/yyyy HH:mm";

        // data inviata al server // utilizzata con il datetime nativo
        public const string DateFormatServer = "yyyy-MM-dd HH:mm:ss";

        public const string BirthDateFormatServer = "yyyy-MM-dd";

        // data che arrica dal server
        public const string DateServer = "dd/MM/yyyy HH:mm";

        public const string TimeServer = "HH:mm:ss";

        // numero di righe
        public const int NrRows = 20;

        // url for terms
        public static string URLPrivacy => new Uri(new Uri(ApiUrl), "/wp-content/uploads/2017/07/PRIVACY.pdf").AbsoluteUri;

        public static string URLTerms => new Uri(new Uri(ApiUrl), "/wp-content/uploads/2017/07/Termini-e-Condizioni.pdf").AbsoluteUri;

        public const int RoundIconLoadSize = 200;

        // used for all big images
        public const int GeneralImageLoadSize = 1000;

        // upload image max size
        public const int ImageUploadMaxSize = 1500;

        // application name
        public static string ApplicationName => (CrossCurrentActivity.Current.Activity as DradetixBaseActivity)?.GetApplicationName();

        // public api url
        public static string ApiUrl = "https://portal.homeservices.example/rest";

        // public pdf url
        public static string PdfBillUrl => $"{ApiUrl}/estimates/generate_invoice?quote_id={{0}}&action=view";
        // public pdf url
        public static string PdfPreviewUrl => $"{ApiUrl}/estimates/generate_estimation_pdf?quote_id={{0}}";

        // data minima dell'app
        public static readonly DateTime MinDate = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // data massima dell'app
        public static readonly DateTime MaxDate = new DateTime(2100, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // path for documents
        public static string DocumentsPath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Computed once from DocumentsPath when the class is initialized and assignable
        /// afterwards, unlike the computed properties above.
        /// </summary>
        public static string DownloadedPDFLocation = Path.Combine(DocumentsPath, "Dati_Richesta.pdf");
        

        public static (string username, string password) DebugLoginInfo { get; } = ("debug.user@example.com", "<debug-password>");

        /// <summary>
        /// Builds a new list on each read, so a caller that changes the returned list does not
        /// affect later reads. Each entry pairs a TClient text with a fixed identifier string.
        /// </summary>
        public static IList<PickListModel> TypeAddress => new List<PickListModel>
        {
            new PickListModel(TClient.TypeCasa, "house"),
            new PickListModel(TClient.TypeOther, "other"),
            new PickListModel(TClient.TypeLavoro, "work"),
        };
    }
}
