/*
 * Sets up the Android side of the app. It starts Fresco with downsampling enabled and registers
 * the platform implementations of the media dialog, notification, dialog, toast and navigation
 * services with Splat's locator. Each registration is a lazy singleton, so an instance is built on
 * first resolution and then reused. Initialize must run before code resolves these interfaces or
 * loads images through Fresco-based views.
 */
using Android.Content;
using Android.OS;
using Dradetix.Core;
using Dradetix.Core.Dialogs;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using Dradetix.Core.ViewModels;
using Dradetix.Core.Views;
using Dradetix.Droid.Common;
using Dradetix.Droid.Common.Dialogs;
using Dradetix.Droid.Common.Fragments;
using Dradetix.Droid.Common.Services;
using Com.Facebook.Drawee.Backends.Pipeline;
using Com.Facebook.Imagepipeline.Core;
using ReactiveUI;
using Rx.Core.Views;
using Rx.Droid.RxViews;
using Splat;
using System.Reactive.Linq;

namespace Dradetix.Droid.Common
{
    public static class DradetixDroidBootstrapper
    {
        public static void Initialize(Context context)
        {
            var config = ImagePipelineConfig.NewBuilder(context).SetDownsampleEnabled(true).Build();
            Fresco.Initialize(context, config);

            Locator.CurrentMutable.RegisterLazySingleton(() => new MediaSheetDialog(), typeof(IMediaDialog));

            Locator.CurrentMutable.RegisterLazySingleton(() => new NotificationService(), typeof(INotificationService));

            Locator.CurrentMutable.RegisterLazySingleton(() => new DialogImpl(), typeof(IDialog));

            Locator.CurrentMutable.RegisterLazySingleton(() => new RxToast(), typeof(IToast));

            Locator.CurrentMutable.RegisterLazySingleton(() => new NavigationService(), typeof(INavigationService));
        }
    }
}
