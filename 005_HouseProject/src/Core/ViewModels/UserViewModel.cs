/*
 * Holds the logged-in user as static state shared by every instance and runs the account
 * operations against the user service. Login, Facebook login, registration and Facebook
 * registration pass their result to SetNewUser. SetNewUser reformats the birthdate, stores the
 * user, sets UserId and the service token, and pushes the logged-in flag through WhenUserLogged.
 * Operations that send a device id first fetch a notification token when none is held, then
 * continue in a matching Proceed method. InitialiazeAsync needs a logged-in User and an
 * AddressListViewModel (as CreateWithAddresses provides), and completes successfully at most once
 * per instance.
 */
using Akavache;
using Dradetix.Core;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;
using Dradetix.Core.ViewModels.ClientAddress;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Services.Contracts;
using Newtonsoft.Json;
using ReactiveUI;
using Splat;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace HouseProject.Core.ViewModels
{
    public class UserViewModel : BaseViewModel
    {
        private readonly IUserService _service;
        /// <summary>
        /// Set only after a successful load, so a failed initialisation can run again.
        /// </summary>
        private bool _wasInit;
        /// <summary>
        /// Static, so every UserViewModel sees the same user.
        /// </summary>
        private static UserDetailDto _user;

        public UserViewModel(IUserService service = null)
        {
            _service = service ?? Locator.Current.GetService<IUserService>();
        }

        /// <summary>
        /// Reads User.user_id, so a user must already be logged in or this throws.
        /// </summary>
        public static UserViewModel CreateWithAddresses()
        {
            return new UserViewModel
            {
                AddressListViewModel = new AddressListViewModel(User.user_id)  
            };
        }

        public static event PropertyChangedEventHandler StaticPropertyChanged;

        /// <summary>
        /// The notification fires on the main scheduler five seconds after the change. Each
        /// assignment starts its own timer, so two quick assignments raise two notifications.
        /// </summary>
        private static void OnStaticPropertyChanged(string propertyName)
        {
            Observable.Timer(TimeSpan.FromSeconds(5))
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(_ =>
            {
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(propertyName));
            });
        }

        public static UserDetailDto User 
        {
            get => _user;
            // Only SetNewUser assigns the user.
            private set
            {
                _user = value;
                OnStaticPropertyChanged(nameof(User));
            }
        }

        public static bool UserIsLogged => User != null;

        /// <summary>
        /// Clears both caches without waiting for completion, then clears the user. That zeroes
        /// UserId, clears the service token and emits false on WhenUserLogged.
        /// </summary>
        public static void Logout()
        {
            BlobCache.UserAccount.InvalidateAll().Subscribe();
            BlobCache.LocalMachine.InvalidateAll().Subscribe();
            SetNewUser(null);
        }

        public AddressModel CurrentRegion { get; set; }
        public AddressListViewModel AddressListViewModel { get; private set; }

        /// <summary>
        /// Has no replay, so subscribers only see login changes made after they subscribe.
        /// </summary>
        private static readonly Subject<bool> _subjectUserLogged = new Subject<bool>();

        public static UserDetailDto Model => User;

        /// <summary>
        /// True only when a user is loaded and their user_vat is non-empty.
        /// </summary>
        public static bool HaveCodFiscale => !string.IsNullOrEmpty(User?.user_vat);

        public static IObservable<bool> WhenUserLogged => _subjectUserLogged.AsObservable();

        public override async Task InitialiazeAsync()
        {
            // Without an address list there is nothing to initialise, and a finished instance does
            // not reload.
            if (_wasInit || AddressListViewModel == null)
                return;

            try
            {
                OnUpdate(UpdateState.Loading);

                // User details and addresses load concurrently; WhenAll throws if either task
                // fails.
                var userDetailTask = _service.GetUserDetails(User.user_id).ToTask();
                var addressListTask = AddressListViewModel?.InitialiazeAsync() ?? Task.FromResult(0);

                await Task.WhenAll(userDetailTask, addressListTask);

                // Takes the first returned user. When data is null the user is cleared, and an
                // empty array throws into the catch.
                SetNewUser(userDetailTask.Result.data?[0]);

                _wasInit = true;
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
            finally
            {
                // The state returns to Stable after both success and failure.
                OnUpdate(UpdateState.Stable);
            }
        }

        #region User
        public void DeleteUser(Action callback)
        {
            Loading.Show();
            _service.DeleteUserAsync(User.user_id)
                  .Subscribe(resp =>
                  {
                      // The callback runs for every response, valid or not; errors go to OnError
                      // instead.
                      callback?.Invoke();
                  }, OnError);
        }

        public void RegisterUser(RegisterUserDto dto, Action<bool> callback, Action<AppException> error = null)
        {
            Loading.Show();

            // The token is fetched first so the registration carries a device id.
            if (!this.HaveNotificationToken)
            {
                this.GetNotificationTokenAsync().Subscribe((obj) => 
                {
                    ProceedWithRegisterUser(dto, callback, error);
                });
            }
            else { ProceedWithRegisterUser(dto, callback, error); }
        }

        private void ProceedWithRegisterUser(RegisterUserDto dto, Action<bool> callback, Action<AppException> error = null)
        {
            dto.user_device_id = this.NotificationToken;
            _service.RegisterUserAsync(dto)
                  .Subscribe(resp =>
                  {
                      Loading.Hide();
                      // The callback reports validity. Transport errors go to OnError and to the
                      // optional error callback as an AppException.
                      callback?.Invoke(resp.IsValid());

                  }, (ex) =>
                  {
                      this.OnError(ex);
                      error?.Invoke(new AppException(ex));
                  });
        }

        public void ResetUserPasswordByMail(string email, Action<bool> callback)
        {
            Loading.Show();
            _service.ChangePasswordByMailAsync(new ResetPasswordByMailDto
            {
                user_email = email
            })
                  .Subscribe(resp =>
                  {
                      Loading.Hide();
                      callback?.Invoke(resp.IsValid());
                  }, OnError);
        }

        public void ResetUserPassword(string password, Action<bool> callback)
        {
            Loading.Show();
            _service.ChangePasswordAsync(new ResetPasswordDto {
                user_id = User.user_id,
                user_password = password 
            })
                  .Subscribe(resp =>
                  {
                      Loading.Hide();
                      callback?.Invoke(resp.IsValid());

                  }, OnError);
        }

        public void UpdateUser(UserDetailDto user, Action<bool> callback)
        {
            Loading.Show();
            // Replaces the user's zone with the selected region's zone, or null when no region is
            // selected.
            user.zone_id = CurrentRegion?.ZoneId;
            _service.UpdateUserAsync(user)
                .Subscribe(resp =>
                {
                    Loading.Hide();
                    callback?.Invoke(resp.IsValid());

                }, OnError);
        }
        public IObservable<bool> LoginUser(string email, string pass)
        {
            // Nothing runs until the observable is subscribed, and each subscription performs its
            // own login. The token fetch happens inside the subscription when no token is held.
            return Observable.Create<bool>(obser =>
            {
                if (!this.HaveNotificationToken)
                {
                    return this.GetNotificationTokenAsync().Subscribe((obj) =>
                    {
                       ProceedWithLoginUser(email, pass, obser);
                    });
                }

                return ProceedWithLoginUser(email, pass, obser);
            })

            ;
        }
        public void LoginWithFacebook(string token, Action<bool> callback, Action<FacebookUserDto> requireRegister = null)
        {
            Loading.Show();

            if (!this.HaveNotificationToken)
            {
                this.GetNotificationTokenAsync().Subscribe((obj) => 
                {
                    ProceedWithLoginWithFacebook(token, callback, requireRegister);
                });
            }
            else { ProceedWithLoginWithFacebook(token, callback, requireRegister); }
        }

        private void ProceedWithLoginWithFacebook(string token, Action<bool> callback, Action<FacebookUserDto> requireRegister)
        {
            _service.LoginWithFacebookAsync(new FacebookLoginDto
            {
                facebook_user_token = token,
                device_id = NotificationToken
            })
                  .Subscribe(resp =>
                  {
                      Loading.Hide();

                      // An invalid response ends the flow without invoking either callback.
                      if (!resp.IsValid())
                          return;

                      // A user_registered of 0 means the account does not exist yet. The Facebook
                      // profile goes to requireRegister, and no one is logged in.
                      if(resp.data.user_registered==0)
                      {
                          requireRegister?.Invoke(resp.data.facebook_user_details);
                      }
                      else
                      {
                          SetNewUser(resp.data.user_details);

                          callback?.Invoke(true);
                      }
                  }, OnError);
        }

        public void LogoutUser()
        {

            // Tells the server only; local state is cleared by the static Logout. Requires a
            // logged-in User.
            var tt = _service.Logout(new LogoutUserDto
            {
               
                user_id=User.user_id.ToString(),
               
               
            });

            tt.Subscribe(user =>
            {
                Console.WriteLine("user is logged out");

            }, OnError);

        }


        public void RegisterWithFacebook(FacebookRegisterDto model, Action<bool> callback, Action<AppException> error = null)
        {
            Loading.Show();
            if (!this.HaveNotificationToken)
            {
                this.GetNotificationTokenAsync().Subscribe((obj) =>
                {
                    ProceedWithRegisteWithFacebook(model, callback, error);
                });
            }
            else { ProceedWithRegisteWithFacebook(model, callback, error); }
        }

        private void ProceedWithRegisteWithFacebook(FacebookRegisterDto model, Action<bool> callback, Action<AppException> error = null)
        {
            model.user_device_id = this.NotificationToken;
            _service.RegisterUserWithFacebookAsync(model)
                  .Subscribe(resp =>
                  {
                      Loading.Hide();

                      // The user is stored only from a valid response; the callback fires in both
                      // cases.
                      if (resp.IsValid())
                          SetNewUser(resp.data?.user_details);

                      callback?.Invoke(resp.IsValid());

                  }, (ex) =>
                  {
                      this.OnError(ex);
                      error?.Invoke(new AppException(ex));
                  });
        }
        private static void SetNewUser(UserDetailDto userDto)
        {
            // Converts a year-month-day birthdate into day/month/year. When parsing fails, date
            // keeps DateTime.MinValue, so the field becomes 01/01/0001.
            if (userDto != null && !string.IsNullOrEmpty(userDto.user_birthdate))
            {
                DateTime date;
                DateTime.TryParseExact(userDto.user_birthdate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None,out date);
                userDto.user_birthdate = date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            }
            User = userDto;
            // No user maps to UserId 0.
            UserId = userDto == null ? 0 : userDto.user_id;
            // The token is static on BaseService, so every service uses the new user's credentials
            // or none.
            HouseProject.Core.Services.BaseService.Token = userDto?.user_token;
            Logger.Write($"UserViewModel UserLogged:{userDto?.user_id}", LogLevel.Info);
            // Emitted after all state is updated, so subscribers read a consistent user, id and
            // token.
            _subjectUserLogged.OnNext(UserIsLogged);
        }

        private IDisposable ProceedWithLoginUser(string email, string pass, IObserver<bool> obser)
        {
           return this._service.LoginAsync(new LoginDto
            {
                user_email = email,
                user_password = pass,
                device_id = this.NotificationToken
            })
               .Subscribe(resp =>
               {
                   // Runs for any response, so an invalid response with no user details clears the
                   // logged-in user before validity is reported.
                   SetNewUser(resp.data?.user_details?[0]);
                
                   obser.OnNext(resp.IsValid());
                   obser.OnCompleted();
               }, err =>
               {
                   // On a transport error the current user is left unchanged and the error goes to
                   // the subscriber.
                   this.Loading.Hide();
                   obser.OnError(err);
               });
        }

        #endregion
    }
}
