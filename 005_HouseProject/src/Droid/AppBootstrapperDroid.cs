/*
 * Performs the one-time Android-side startup. It may initialize the Facebook SDK on old API
 * levels, sets up WebRTC, runs the shared Dradetix and core bootstrappers, and applies Rx device
 * registrations, view binding and font loading. It then registers Android implementations of a
 * binding converter and three dialogs in the Splat locator so shared code can resolve them. A
 * static flag makes repeated Initialize calls return immediately.
 */
using System.Threading;
using Android.Content;
using Bss.Droid.Cheeseknife;
using Dradetix.Droid.Common;
using HouseProject.Droid.Converter;
using HouseProject.Core;
using Rx.Core;
using Splat;
using Rx.Droid;
using Xamarin.Facebook;
using Bss.Droid.Utils;
using Microsoft.AppCenter.Crashes;
using ReactiveUI;
using RTCWebSocket.Droid;
using WebRTC.Abstraction;
using WebRTC.Droid;
using HouseProject.Core.Dialogs;
using HouseProject.Droid.Dialogs;

namespace HouseProject.Droid
{
    public static class AppBootstrapperDroid
    {
        private static bool _wasInit;

        public static void Initialize(Context context)
        {
            if (_wasInit)
                return;

            _wasInit = true;

            if (DeviceUtils.DeviceApi < 20)
                FacebookSdk.SdkInitialize(context);

            InitWebRTC();
            DradetixDroidBootstrapper.Initialize(context);
            AppBootstrapper.Initialize();

            Device.Initialize(new Rx.Droid.Registrations());
            Cheeseknife.Initialize();
            FontManager.AddFromAssets(0, "OpenSans-Regular.ttf");

            Locator.CurrentMutable.RegisterConstant(new ColorConverter(), typeof(IBindingTypeConverter));
            // Lazy registration: ComplainDialog is built on first resolve, while the other two
            // dialogs are created right here.
            Locator.CurrentMutable.RegisterLazySingleton<IComplainDialog>(() => new ComplainDialog());
            Locator.CurrentMutable.RegisterConstant(new UserTaxCodeDialog(), typeof(IUserTaxCodeDialog));
            Locator.CurrentMutable.RegisterConstant(new RejectDialog(), typeof(IRejectDialog));
            InitNotifications(context);
        }

        private static void InitWebRTC()
        {
            RTCWebSocket.Droid.RTCWebSocket.Link();
            // WebRTCContext.Init runs on a thread-pool thread, so Initialize returns before it has
            // finished.
            ThreadPool.QueueUserWorkItem(_ => WebRTCContext.Init());
        }

        private static void InitNotifications(Context context)
        {
        }
    }
}
