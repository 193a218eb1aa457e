/*
 * Sets up the app once per process. It registers the service implementations with the Splat
 * locator, names and starts the Akavache caches, restores the saved user, and then starts the
 * shared Dradetix core with the customers endpoint. Later code resolves services through
 * Locator.Current, so Initialize must run before anything reads Platform, NotificationToken or a
 * registered service. CheckNotificationSettings is a separate once-only step: on the main thread
 * it asks the notification service whether notifications are enabled, and opens the system
 * settings when they are off.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using Akavache;
using Dradetix.Core;
using Dradetix.Core.Screens;
using HouseProject.Core.Services;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Utils;
using ReactiveUI;
using Splat;

namespace HouseProject.Core
{
    public static class AppBootstrapper
    {
        static bool _isInitialized;
        static bool _checkNotificationSetting;

        /// <summary>
        /// Resolved on every read. Because IDeviceInfo is registered as a lazy singleton, each read
        /// reaches the same DeviceInfo instance.
        /// </summary>
        public static string Platform => Locator.Current
            .GetService<IDeviceInfo>()
            .Device
            .ToString();

        public static IObservable<string> NotificationToken => Locator.Current
            .GetService<IDeviceInfo>()
            .NotificationToken;

        public static ILogger Logger { get; } = new DebugLogger();

        public static void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            _isInitialized = true;

            RegisterServices();

            // The application name is set before EnsureInitialized because Akavache places its
            // caches by that name. UserManager.Initialize below reads the UserAccount and Secure
            // caches, so it must come after both lines.
            BlobCache.ApplicationName = "house_project";
            BlobCache.EnsureInitialized();

            UserManager.Initialize();

            // Built from ApiUrl, so it is whatever ApiUrl holds at this moment with /customers
            // appended.
            Dradetix.Core.Services.ServiceConstants.ClientServiceUrl = Constants.ApiUrl + "/customers";
            Dradetix.Core.AppBootstrapper.Initialiaze();
        }

        public static void CheckNotificationSettings()
        {
            // Guarded like Initialize, so a second call does nothing even while the first check is
            // still running.
            if (_checkNotificationSetting)
            {
                return;
            }
            _checkNotificationSetting = true;

            var notificationService = Locator.Current.GetService<Dradetix.Core.Services.INotificationService>();
            Scheduler.Schedule(RxApp.MainThreadScheduler, async () =>
            {
                var result = await notificationService.AreNotificationEnabledAsync();
                if (result)
                {
                    return;
                }
                await notificationService.OpenNotificationSettingsAsync(TNotification.Title, TNotification.Message);
            });
        }

        private static void RegisterServices()
        {
            // Register with a factory makes Splat call the factory on every resolve, so each
            // GetService returns a new service object. Only IDeviceInfo, registered as a lazy
            // singleton, is shared.
            Locator.CurrentMutable.Register(() => new AppService(), typeof(IAppService));
            Locator.CurrentMutable.Register(() => new UserService(), typeof(IUserService));
            Locator.CurrentMutable.Register(() => new ProfessionalsService(), typeof(IProfessionalsServices));
            Locator.CurrentMutable.Register(() => new TechniciansService(), typeof(ITechniciansServices));
            Locator.CurrentMutable.Register(() => new CommentsService(), typeof(ICommentsServices));
            Locator.CurrentMutable.Register(() => new AgendaService(), typeof(IAgendaServices));
            Locator.CurrentMutable.Register(() => new RequestService(), typeof(IRequestService));
            Locator.CurrentMutable.Register(() => new DocumentsService(), typeof(IDocumentsService));
            Locator.CurrentMutable.Register(() => new OffersService(), typeof(IOffersServices));
            Locator.CurrentMutable.Register(() => new EmergencyRequestService(), typeof(IEmergencyRequestService));
            Locator.CurrentMutable.Register(() => new EstimateService(), typeof(IEstimateService));
            Locator.CurrentMutable.Register(() => new HouseProject.Core.Services.Contracts.NotificationService(), typeof(INotificationService));
            Locator.CurrentMutable.Register(()=>new HomeApplianceService(),typeof(IHomeApplianceService));
            Locator.CurrentMutable.Register(()=>new ChatUsersService(),typeof(IChatUsersService));
            Locator.CurrentMutable.RegisterLazySingleton(() => new DeviceInfo(), typeof(IDeviceInfo));
        }
    }
}
