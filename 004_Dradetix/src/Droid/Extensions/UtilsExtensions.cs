/*
 * Opens a URI in a Custom Tab when the context is an Activity, and otherwise hands it to a plain
 * ACTION_VIEW intent. The tab is launched only once the Custom Tabs service connects. If binding
 * fails, or the context is not an Activity, FailBack runs instead. If no app can start that
 * intent, a short general-error toast is shown.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Support.CustomTabs;
using Android.Support.V4.Content;
using Android.Util;
using Android.Widget;
using Bss.Core.Utils;
using System;
using static Dradetix.Core.Screens.TDradetixGeneral;

namespace Dradetix.Droid.Extensions
{
    public static class UtilsExtensions
    {
        public static void OpenBrowser(this Android.Net.Uri uri, Context context)
        {
            var url = uri.ToString();
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            if (!(context is Activity activity))
            {
                FailBack(uri, context);
                return;
            }

            CustomTabsActivityManager mgr = new CustomTabsActivityManager(activity);

            mgr.CustomTabsServiceConnected += (name, client) => mgr.LaunchUrl(url, null);

            var success = mgr.BindService(null);

            if (!success)
            {
                FailBack(uri, context);
            }
        }

        private static void FailBack(Android.Net.Uri uri, Context context)
		{
            try
            {
                var intent = new Intent(Intent.ActionView, uri);
                context.StartActivity(intent);
            }
            catch
            {
                Toast.MakeText(context, GeneralError, ToastLength.Short).Show();
            }
        }
    }
}
