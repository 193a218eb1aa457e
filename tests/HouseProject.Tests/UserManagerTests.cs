using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Reflection;
using Akavache;
using Dradetix.Core;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Services;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Utils;
using Splat;
using Xunit;

// The app keeps its state in process-wide singletons: tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseProject.Tests
{
    /// <summary>
    /// Remember-me: the saved login signs the user in again when the app starts, until logout.
    /// </summary>
    public class UserManagerTests
    {
        /// <summary>
        /// Answers login and logout while a test runs; otherwise it hands every call to the real service.
        /// </summary>
        public class UserServiceFake : DispatchProxy
        {
            internal static bool Active;
            internal static readonly List<LoginDto> Logins = new List<LoginDto>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (Active && method.Name == nameof(IUserService.LoginAsync))
                {
                    Logins.Add((LoginDto)args[0]);
                    var user = new UserDetailDto { user_id = 7, user_email = Logins[0].user_email };
                    return Observable.Return(new ResponseDto<LoginRequestDto> { data = new LoginRequestDto { user_details = new[] { user } } });
                }
                if (Active && method.Name == nameof(IUserService.Logout))
                    return Observable.Return(new ResponseDto());
                return method.Invoke(new UserService(), args);
            }
        }

        [Fact]
        public void SavedLoginSignsInAgainOnStartUntilLogout()
        {
            BlobCache.ApplicationName = "HouseProject.Tests." + Guid.NewGuid();
            Locator.CurrentMutable.RegisterConstant(DispatchProxy.Create<IUserService, UserServiceFake>(), typeof(IUserService));
            Locator.CurrentMutable.RegisterConstant(new DeviceInfo(), typeof(IDeviceInfo));
            UserServiceFake.Active = true;
            try
            {
                var signedIn = false;
                UserManager.Instance.Login("anna@example.com", "segreta", ok => signedIn = ok, null, true);
                Assert.True(signedIn && UserManager.Instance.RememberMe);

                // A new start reads remember-me and the login back from disk and signs in with them.
                UserManager.Initialize();
                Assert.Equal(2, UserServiceFake.Logins.Count);
                Assert.Equal(("anna@example.com", "segreta"), (UserServiceFake.Logins[1].user_email, UserServiceFake.Logins[1].user_password));

                // After logout a start signs nobody in, but the e-mail is still offered.
                UserManager.Instance.Logout();
                UserManager.Initialize();
                Assert.Equal(2, UserServiceFake.Logins.Count);
                Assert.False(UserManager.Instance.RememberMe);
                Assert.Equal("anna@example.com", UserManager.Instance.LoginInfo.UserName);
            }
            finally
            {
                UserServiceFake.Active = false;
                Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), BlobCache.ApplicationName), true);
            }
        }
    }
}
