/*
 * Connects OneSignal push notifications to the app. Initialize configures the OneSignal app id and
 * turns both received and opened payloads into BaseNotification objects through
 * NotifactionFactory. It hands them to a single callback on the main thread and stores the
 * OneSignal player id as the device's notification token. Payloads the factory returns null for
 * are dropped.
 */
using System;
using System.Reactive.Linq;
using Dradetix.Core;
using Dradetix.Core.Models;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using HouseProject.Core.Models.Notifications;
using ReactiveUI;
using Console = System.Console;

namespace HouseProject.Core.Utils
{
    /// <summary>
    /// Classe utilizzata per gestire le notifiche
    /// </summary>
    public static class PushNotificationManager
    {
        /// <summary>
        /// Metodo per poter utilizzare il inizializzatore
        /// </summary>
        /// <param name="manageNotificationOpened">Evento che viene richiamato per gestire una notifica ricevuta</param>
        public static void Initialize(Action<BaseNotification> manageNotificationOpened)
        {
            // InFocusDisplaying None keeps OneSignal from showing its own alert while the app is
            // in the foreground, leaving display to the callback.
            OneSignal.Current.StartInit(Constants.One_Signal_App_Id)
                .HandleNotificationReceived(result =>
                {
                    Console.WriteLine("HandleNotificationReceived: {0}", result.payload.body);

                    var notificationInfo = result?.payload?.additionalData;
                    var notification = NotifactionFactory.FromDictionary(notificationInfo, result.payload?.title,
                        result.payload?.body);

                    if (notification == null)
                        return;

                    InvokeOnMainThread(() => { manageNotificationOpened?.Invoke(notification); });
                })
                .HandleNotificationOpened(result =>
                {
                    var notificationInfo = result.notification?.payload?.additionalData;

                    var notification =
                        NotifactionFactory.FromDictionary(notificationInfo, result.notification.payload?.title,
                            result.notification.payload?.body);

                    if (notification == null)
                        return;

                    // Set so the shared callback can tell a tapped notification from one that
                    // merely arrived.
                    notification.IsOpen = true;

                    InvokeOnMainThread(() => { manageNotificationOpened?.Invoke(notification); });
                })
                .InFocusDisplaying(OSInFocusDisplayOption.None)
                .EndInit();

            // The player id, not the push token, is what gets stored as the notification token.
            OneSignal.Current.IdsAvailable((playerID, pushToken) =>
            {
                DeviceInfo.InsertNotificationToken(playerID);
            });
        }

        public static void RegisterIOS()
        {
            OneSignal.Current.RegisterForPushNotifications();
        }



        static void InvokeOnMainThread(Action action)
        {
            // Waits 250 ms on a timer and then runs the action on the ReactiveUI main thread
            // scheduler, so handlers coming from OneSignal can touch the UI.
            Observable
                .Timer(TimeSpan.FromMilliseconds(250))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(_ => { action?.Invoke(); });
        }
    }
}
