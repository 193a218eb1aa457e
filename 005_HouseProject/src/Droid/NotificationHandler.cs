/*
 * Receives opened push notifications and turns them into navigation. The constructor registers
 * NotificationOpenedCallback with PushNotificationManager and observes the process lifecycle, so
 * IsBackground tracks whether the app is in the background. The callback waits for a logged-in
 * user when needed. ManageNotification then builds a target intent per notification type, passing
 * ids and dialog data through static fields of view models and activities. A foreground
 * BaseActivity may handle the notification itself; otherwise the target starts directly, or after
 * confirmation in an AlertDialog whose logo LogoHelper loads first.
 */
using System;
using System.ComponentModel;
using System.Reactive.Concurrency;
using Android.App;
using Android.Arch.Lifecycle;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Extensions;
using HouseProject.Core.Models.Notifications;
using HouseProject.Core.Screens;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.Documents;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Core.ViewModels.Offers;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid.Activities;
using HouseProject.Droid.Activities.Chat;
using HouseProject.Droid.Activities.Documents;
using HouseProject.Droid.Activities.MyRequest;
using HouseProject.Droid.Activities.Offers;
using HouseProject.Droid.Dialogs;
using Java.Interop;
using Java.Net;
using Plugin.CurrentActivity;
using ReactiveUI;

namespace HouseProject.Droid
{
    public class NotificationHandler : Java.Lang.Object, ILifecycleObserver
    {
        public const string TAG = "NotificationHandler";

        private PropertyChangedEventHandler _loginUserHandler;

        /// <summary>
        /// Starts true, so a notification arriving before the first OnStart is treated as a
        /// background one.
        /// </summary>
        public bool IsBackground { get; private set; } = true;

        public NotificationHandler()
        {
            PushNotificationManager.Initialize(NotificationOpenedCallback);
            // ProcessLifecycleOwner reports start and stop for the app as a whole, so IsBackground
            // changes only when the entire app enters or leaves the foreground.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(this);
        }

        /// <summary>
        /// Prefers the current activity and falls back to the application context when none is
        /// tracked. ManageNotification checks for that fallback to decide whether to place
        /// HomeActivity beneath the target.
        /// </summary>
        public Context Context => CrossCurrentActivity.Current.Activity ??
                                  CrossCurrentActivity.Current.AppContext;

        protected override void Dispose(bool disposing)
        {
            // The lifecycle is only touched on explicit disposal, not on the finalizer path.
            if (disposing)
                ProcessLifecycleOwner.Get().Lifecycle.RemoveObserver(this);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Export exposes the method to Java so the lifecycle library can invoke it for this event.
        /// </summary>
        [Android.Arch.Lifecycle.Lifecycle.Event.OnStop]
        [Export]
        public void OnStop()
        {
            IsBackground = true;
        }

        [Android.Arch.Lifecycle.Lifecycle.Event.OnStart]
        [Export]
        public void OnStart()
        {
            IsBackground = false;
        }

        /// <summary>
        /// Used by the dialog's Ok button. It resolves Context at click time, which may differ from
        /// the activity current when the dialog was built.
        /// </summary>
        private void StartActivity(Intent intent)
        {
            Context.StartActivity(intent);
        }

        private void NotificationOpenedCallback(BaseNotification notification)
        {
            // Nothing happens for a null notification, or when the app is in the background and
            // IsOpen is false.
            if (notification == null || (!notification.IsOpen && IsBackground))
                return;

            // Without a user, handling waits for the next static property change on UserViewModel.
            // Any earlier pending handler is removed first, so only the latest notification waits.
            if (UserViewModel.User == null)
            {
                if (_loginUserHandler != null)
                    UserViewModel.StaticPropertyChanged -= _loginUserHandler;
                // Fires on any static property change, not only on User; ManageNotification
                // detaches it on its first run.
                _loginUserHandler = (sender, e) => ManageNotification(notification);
                UserViewModel.StaticPropertyChanged += _loginUserHandler;
            }
            else
                ManageNotification(notification);
        }

        private void ManageNotification(BaseNotification notification)
        {
            // Detaching here makes a deferred notification run at most once.
            if (_loginUserHandler != null)
                UserViewModel.StaticPropertyChanged -= _loginUserHandler;

            var newTask = false;
            Intent secondIntent = null;
            // By default the intent uses only NewTask; the home-screen types below add ClearTask.
            var flags = ActivityFlags.NewTask;
            var logo = default(ImageViewModel);
            // Logo stays unset when the notification carries no logo URL.
            if (!string.IsNullOrEmpty(notification.Logo))
                logo = new ImageViewModel(notification.Logo);

            switch (notification.Type)
            {
                case (int)NType.ALERT:
                    var alert = notification as AlertNotification;
                    // Alerts only log the reading once and open no screen, so secondIntent stays
                    // null.
                    alert.Open();

                    break;
                case (int)NType.ESTIMATE:
                    // Ids travel through static fields rather than intent extras, and are set
                    // before any activity is started.
                    EstimateViewModel.SelectedId = ((SimpleNotification)notification).Id;
                    secondIntent = new Intent(Context, typeof(MyRequestDetailActivity));
                    break;
                case (int)NType.DOCUMENT:
                    DocumentDetailViewModel.IdSelect = ((SimpleNotification)notification)?.Id.ToString();
                    secondIntent = new Intent(Context, typeof(DocumentDetailsActivity));
                    break;
                case (int)NType.OFFER:
                    var id = ((SimpleNotification)notification).Id;
                    OfferDetailsViewModel.IdSelected = id.ToString();
                    secondIntent = new Intent(Context, typeof(OfferDetailsActivity));
                    break;
                case (int)NType.CHAT:
                    var id_professional = ((SimpleNotification)notification).Id;
                    ChatActivity.ViewModel = new ChatViewModel(id_professional.ToString());
                    secondIntent = new Intent(Context, typeof(ChatActivity));
                    break;
                case (int)NType.VIDEO_CALL:
                    // Call details are left in HomeActivity's static fields for the home screen
                    // started below.
                    HomeActivity.RoomName = ((VideoCallNotification)notification).RoomName;
                    HomeActivity.Dialog = new ImageDialogViewModel
                    {
                        Title = ((VideoCallNotification)notification).SenderName + "\n\n" + ((VideoCallNotification)notification).Title,
                        Message = ((VideoCallNotification)notification).Message,
                        LogoImage = logo
                    };

                    // A logo URL from the call data replaces the professionist logo set above, and
                    // is kept in memory storage.
                    if (!string.IsNullOrEmpty(((VideoCallNotification)notification).LogoUrl))
                        HomeActivity.Dialog.LogoImage = new ImageViewModel
                        {
                            Storage = StorageType.Memory,
                            Url = ((VideoCallNotification)notification).LogoUrl
                        };

                    secondIntent = new Intent(Context, typeof(HomeActivity));
                    // NewTask with ClearTask wipes the existing task so that HomeActivity becomes
                    // its root.
                    flags = ActivityFlags.NewTask | ActivityFlags.ClearTask;
                    newTask = true;
                    break;
                case (int)NType.NORMAL:
                    // Cleared so a room from an earlier call is not carried into a plain message.
                    HomeActivity.RoomName = string.Empty;
                    HomeActivity.Dialog = new ImageDialogViewModel
                    {
                        Title = ((CustomNotification)notification).Title,
                        Message = ((CustomNotification)notification).Message,
                        LogoImage = logo
                    };
                    // ImageUrl is empty when the extras had no notification_image, so no image is
                    // attached.
                    if (!string.IsNullOrEmpty(((CustomNotification)notification).ImageUrl))
                        HomeActivity.Dialog.Image = new ImageViewModel
                        {
                            Storage = StorageType.Memory,
                            Url = ((CustomNotification)notification).ImageUrl
                        };
                    secondIntent = new Intent(Context, typeof(HomeActivity));
                    flags = ActivityFlags.NewTask | ActivityFlags.ClearTask;
                    newTask = true;
                    break;
            }

            // A foreground BaseActivity may consume the notification, and a true result ends
            // handling here. This check runs after the switch, so the static fields are already
            // set and alerts already logged.
            if (CrossCurrentActivity.Current.Activity is Activities.BaseActivity activity &&
                !IsBackground && activity.ReceivedNotification(notification))
                return;

            // Alerts and unmatched types stop here.
            if (secondIntent == null)
                return;

            secondIntent.AddFlags(flags);

            // In the background, and for home-screen types, the target starts at once; otherwise
            // the user confirms it first.
            if (newTask || IsBackground)
            {
                // With no current activity, HomeActivity is stacked beneath the target so that
                // Back leads to home.
                if (Context == CrossCurrentActivity.Current.AppContext)
                {
                    var mainIntent = new Intent(Context, typeof(HomeActivity));
                    Context.StartActivities(new Intent[] { mainIntent, secondIntent });
                }
                else
                {
                    Context.StartActivity(secondIntent);
                }
            }
            else
            {
                // The dialog shows the notification's own title and message. Only Ok starts the
                // target, and Cancel just closes the dialog.
                var alertDialog = new AlertDialog.Builder(CrossCurrentActivity.Current.Activity)
                    .SetTitle(notification.Title)
                    .SetMessage(notification.Message)
                    .SetNegativeButton(TGeneral.Cancel, delegate { })
                    .SetPositiveButton(TGeneral.Ok, delegate { StartActivity(secondIntent); })
                    .Create();

                // LogoHelper shows the dialog itself, after loading the logo when there is one.
                var logoHelper = new LogoHelper(alertDialog, notification.Logo);
                logoHelper.Initialiaze();
            }
        }

        /// <summary>
        /// Loads an optional logo off the UI thread, then shows the dialog on the main thread; the
        /// dialog appears exactly once either way.
        /// </summary>
        private class LogoHelper
        {
            private readonly string _url;
            private readonly AlertDialog _alertDialog;

            public LogoHelper(AlertDialog alertDialog, string url)
            {
                _url = url;
                _alertDialog = alertDialog;
            }

            public void Initialiaze()
            {
                if (string.IsNullOrEmpty(_url))
                {
                    _alertDialog.Show();
                }
                else
                {
                    // Download and decoding run on the task pool, because Android does not allow
                    // network access on the main thread.
                    RxApp.TaskpoolScheduler.Schedule(async () =>
                    {
                        Drawable logoDrawable = null;
                        try
                        {
                            var stream = new URL(_url).OpenStream();
                            var bitmap = await BitmapFactory.DecodeStreamAsync(stream);
                            logoDrawable = new Android.Graphics.Drawables.BitmapDrawable(CrossCurrentActivity.Current.AppContext.Resources, bitmap);
                        }
                        catch (Exception ex)
                        {
                            // On any exception the drawable stays null, and the dialog is still
                            // shown without an icon.
                            Android.Util.Log.Error("LogoDialog", ex.Message);
                        }

                        // Returns to the main thread, since dialog views may only be touched
                        // there.
                        RxApp.MainThreadScheduler.Schedule(() => SetLogo(logoDrawable));
                    });
                }
            }


            private void SetLogo(Drawable drawable)
            {
                _alertDialog.SetIcon(drawable);
                _alertDialog.Show();
            }
        }
    }
}
