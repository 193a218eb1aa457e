using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Dradetix.Core.Dialogs;
using Dradetix.Core.ViewModels;
using HouseProject.Core;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Rx.Core.Views;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// Tests that talk to the backend: add [Collection(ServerCollection.Name)] and take a ServerFixture in the constructor.
    /// </summary>
    [CollectionDefinition(Name)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
        public const string Name = "Server";
    }

    /// <summary>
    /// The backend stand-in on a free loopback port, the setting pointed at it and the app's core started as App.OnCreate does.
    /// The app keeps its services in process-wide state, so every test that reaches them belongs to this collection.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        const string Password = "segreta";
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        static readonly string Cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "house_project");

        readonly WebApplication _app = ServerApp.Create(new[] { "--urls", "http://127.0.0.1:0" });

        public ServerFixture()
        {
            _app.StartAsync().GetAwaiter().GetResult();
            Constants.ApiUrl = _app.Urls.First() + "/rest";
            if (Directory.Exists(Cache))
                Directory.Delete(Cache, true);
            foreach (var role in new[] { typeof(IToast), typeof(IDialog), typeof(INavigationService), typeof(IUserTaxCodeDialog) })
                Locator.CurrentMutable.RegisterConstant(Ui, role);
            AppBootstrapper.Initialize();
        }

        public Store Store => _app.Services.GetRequiredService<Store>();

        public Ui Ui { get; } = new Ui();

        /// <summary>
        /// Registers a new account and signs it in, as the register and login screens do.
        /// </summary>
        public async Task<UserDetailDto> SignInAsync(string name, bool rememberMe = false)
        {
            var email = name.Replace(' ', '.').ToLowerInvariant() + "@example.com";
            var registered = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            new UserViewModel().RegisterUser(new RegisterUserDto { user_name = name, user_email = email, user_password = Password },
                registered.SetResult, e => registered.SetException(e.Exception));
            Assert.True(await registered.Task.WaitAsync(Patience));

            var signedIn = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            UserManager.Instance.Login(email, Password, signedIn.SetResult, e => signedIn.SetException(e.Exception), rememberMe);
            Assert.True(await signedIn.Task.WaitAsync(Patience));
            return UserViewModel.User;
        }

        /// <summary>
        /// Starts a view model call that reports back through a callback; the model's first error fails the wait.
        /// </summary>
        public static async Task<T> Within<T>(BaseViewModel viewModel, Action<Action<T>> start)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            using (viewModel.WhenError.Subscribe(e => done.TrySetException(e)))
            {
                start(v => done.TrySetResult(v));
                return await done.Task.WaitAsync(Patience);
            }
        }

        /// <summary>
        /// Runs the model's Update and waits until it reports success.
        /// </summary>
        public static Task Updated(BaseViewModel viewModel) => Within<UpdateState>(viewModel, done =>
        {
            viewModel.WhenUpdate.Where(s => s == UpdateState.Successfull).Take(1).Subscribe(done);
            viewModel.Update();
        });

        /// <summary>
        /// Waits for what the app finishes on another thread after its callback has run.
        /// </summary>
        public static async Task Until(Func<bool> condition)
        {
            for (var waited = TimeSpan.Zero; !condition(); waited += TimeSpan.FromMilliseconds(25))
            {
                if (waited > Patience)
                    throw new TimeoutException();
                await Task.Delay(25);
            }
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            if (Directory.Exists(Cache))
                Directory.Delete(Cache, true);
        }
    }

    /// <summary>
    /// What the Android layer registers for the core: toasts, dialogs (the first button is tapped), going back, the tax-code prompt.
    /// </summary>
    public sealed class Ui : IToast, IDialog, INavigationService, IUserTaxCodeDialog
    {
        public const string TaxCode = "RSSMRA80A01H501U";

        public Action Back { get; set; }

        public void ShowMessage(string message, ToastLength duration = ToastLength.Long)
        {
        }

        public Task ShowAsync(string title, string message, DialogButton[] buttons, bool isHtml = false)
        {
            buttons[0].Action?.Invoke();
            return Task.CompletedTask;
        }

        public Task DimissAsync(bool animated = true) => Task.CompletedTask;

        public void GoBack() => Back?.Invoke();

        public Task<DialogResult> ShowAsync() => Task.FromResult(new DialogResult(false, TaxCode));
    }
}
