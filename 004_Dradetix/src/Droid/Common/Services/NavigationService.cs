/*
 * Goes back by invoking OnBackPressed on the current activity, and does nothing when no activity
 * is current.
 */
using Dradetix.Core.ViewModels;
using Dradetix.Core.Screens;
using static Plugin.CurrentActivity.CrossCurrentActivity;
using Android.App;
using Android.Support.V7.App;
using Bss.Core.Extensions;
using Plugin.Permissions;
using Android.Content;

namespace Dradetix.Droid.Common.Services
{
    public class NavigationService : INavigationService
    {
        public void GoBack()
        {
            Current.Activity?.OnBackPressed();
        }
    }
}
