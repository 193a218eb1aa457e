using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Bss.Core.Extensions;
using Dradetix.Core;
using Dradetix.Core.Dto;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using Refit;
using Xunit;

// The app keeps its state in process-wide singletons: tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseProject.Tests
{
    /// <summary>
    /// Sign-up, sign-in and remember-me: the saved login signs the user in again when the app starts, until logout.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class UserManagerTests
    {
        readonly ServerFixture _server;

        public UserManagerTests(ServerFixture server) => _server = server;

        [Fact]
        public async Task SignedUpUserSignsInAndAWrongPasswordGetsTheServersMessage()
        {
            var user = await _server.SignInAsync("Mario Rossi");

            var account = _server.Store.Users.Single(u => u.user_email == "mario.rossi@example.com");
            Assert.Equal((account.user_id, "Mario Rossi", account.user_token), (user.user_id, user.user_name, user.user_token));

            var refused = new TaskCompletionSource<AppException>(TaskCreationOptions.RunContinuationsAsynchronously);
            UserManager.Instance.Login(user.user_email, "sbagliata", ok => refused.TrySetCanceled(), refused.SetResult, false);
            var error = Assert.IsType<ApiException>((await refused.Task.WaitAsync(TimeSpan.FromSeconds(20))).Exception);
            Assert.Equal("Email o password non corretti", error.Content.FromJSON<ResponseDto>().message);
        }

        [Fact]
        public async Task SavedLoginSignsInAgainOnStartUntilLogout()
        {
            var user = await _server.SignInAsync("Anna Bianchi", rememberMe: true);
            var account = _server.Store.Users.Single(u => u.user_id == user.user_id);
            string Saved() => BlobCache.Secure.GetLoginAsync().Select(l => l.UserName).Catch(Observable.Return("")).Wait();
            await ServerFixture.Until(() => Saved() == user.user_email && UserManager.Instance.RememberMe);

            // A new start reads remember-me and the login back from disk and signs in with them.
            UserManager.Instance.ViewModel.LogoutUser();
            await ServerFixture.Until(() => account.user_is_online == "0");
            UserManager.Initialize();
            await ServerFixture.Until(() => account.user_is_online == "1");
            // The app stores the sign-in (remember-me, the login) once the server's answer is back.
            await Task.Delay(300);

            // After logout a start signs nobody in, but the e-mail is still offered.
            UserManager.Instance.Logout();
            await ServerFixture.Until(() => account.user_is_online == "0");
            UserManager.Initialize();
            await Task.Delay(500);
            Assert.Equal("0", account.user_is_online);
            Assert.Null(UserViewModel.User);
            Assert.False(UserManager.Instance.RememberMe);
            Assert.Equal(user.user_email, UserManager.Instance.LoginInfo.UserName);
        }
    }
}
