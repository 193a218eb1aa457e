using System;
using System.Reactive.Concurrency;
using System.Reflection;
using Android.Device;
using Dradetix.Core.Dialogs;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using HouseProject.Droid;
using ReactiveUI;
using Rx.Core.Views;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// Tests of a job on the device: each starts the app as a user does, signed out, against the fixture's server.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public abstract class DeviceTest : IDisposable
    {
        readonly IScheduler _mainThread = RxApp.MainThreadScheduler;

        protected DeviceTest(ServerFixture server)
        {
            Server = server;
            if (UserViewModel.UserIsLogged)
                UserManager.Instance.Logout();
            Start();
        }

        protected ServerFixture Server { get; }

        /// <summary>
        /// Starts the app as a new process would: App.OnCreate bootstraps the app again (its guard is per process).
        /// </summary>
        protected static void Start()
        {
            typeof(AppBootstrapperDroid).GetField("_wasInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Phone.Start(typeof(App));
        }

        /// <summary>
        /// Gives the core tests back what the app replaced: the main-thread scheduler and the test UI.
        /// </summary>
        public void Dispose()
        {
            Phone.Stop();
            RxApp.MainThreadScheduler = _mainThread;
            foreach (var role in new[] { typeof(IToast), typeof(IDialog), typeof(INavigationService), typeof(IUserTaxCodeDialog) })
                Locator.CurrentMutable.RegisterConstant(Server.Ui, role);
            if (UserViewModel.UserIsLogged)
                UserManager.Instance.Logout();
        }
    }
}
