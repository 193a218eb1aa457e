/*
 * Wraps the user, login and notification endpoints around a Refit client over BHttpClient,
 * forwarding each call and passing its observable through SetForApi. Only notifications add local
 * caching: GetUserNotificationsAsync reads through Akavache's LocalMachine cache keyed by receiver
 * id. Every other call, including marking notifications as read, goes straight to the server.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Refit;

using HouseProject.Core.Dto;
using Dradetix.Core.Dto;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels;
using Akavache;
using System.Reactive.Linq;
using HouseProject.Core.Dto.User;
using Dradetix.Core.Extensions;
using System.Collections.Generic;
using Dradetix.Core.Services;

namespace HouseProject.Core.Services
{
    public class UserService : BaseService, IUserService
    {
        private readonly IUserService _api = RestService.For<IUserService>(new BHttpClient(Constants.ApiUrl));

        private const string UserKey = "user_profile_key";
        private const string NotifcationKey = "user_notification_{0}";

        public IObservable<ResponseDto> ChangePasswordByMailAsync(ResetPasswordByMailDto userEmail)
                        => _api.ChangePasswordByMailAsync(userEmail).SetForApi();

        public IObservable<ResponseDto> DeleteUserAsync(int userId) => _api.DeleteUserAsync(userId).SetForApi();

        public IObservable<ResponseDto<IList<UserDetailDto>>> GetUserDetails(int userId) => _api.GetUserDetails(userId).SetForApi();

        /// <summary>
        /// Unlike the other calls, regions come back as a bare list rather than wrapped in
        /// ResponseDto.
        /// </summary>
        public IObservable<IList<RegionDto>> GetRegionAsync(string val) => _api.GetRegionAsync(val).SetForApi();

        public IObservable<ResponseDto> Logout(LogoutUserDto user) => _api.Logout(user).SetForApi();

        public IObservable<ResponseDto<LoginRequestDto>> LoginAsync(LoginDto loginDto) => _api.LoginAsync(loginDto).SetForApi();

        public IObservable<ResponseDto> RegisterUserAsync(RegisterUserDto registerUser) 
                        => _api.RegisterUserAsync(registerUser).SetForApi();

        public IObservable<ResponseDto> UpdateUserAsync(UserDetailDto user) => _api.UpdateUserAsync(user).SetForApi();

        public IObservable<ResponseDto> ChangePasswordAsync(ResetPasswordDto resetPass) => _api.ChangePasswordAsync(resetPass).SetForApi();

        public IObservable<ResponseDto<ResponseFacebookDto>> LoginWithFacebookAsync([Body(BodySerializationMethod.UrlEncoded)] FacebookLoginDto pass) => _api.LoginWithFacebookAsync(pass).SetForApi();

        public IObservable<ResponseDto<ResponseFacebookDto>> RegisterUserWithFacebookAsync([Body(BodySerializationMethod.UrlEncoded)] FacebookRegisterDto registerUser) => _api.RegisterUserWithFacebookAsync(registerUser).SetForApi();

        public IObservable<ResponseDto<NotificationResponseDto[]>> GetUserNotificationsAsync(NotificationRequestDto notificationRequest)
        {
            // This check throws at call time, before any observable exists, rather than reporting
            // the error through OnError.
            if (notificationRequest == null)
            {
                throw new ArgumentNullException(nameof(notificationRequest));
            }

            // Only the receiver id forms the key, so id 42 gives user_notification_42, and
            // requests that differ only in other fields share one cache entry.
            string key = string.Format(NotifcationKey, notificationRequest.web_push_notification_receiver_id);

            // GetAndFetchLatest first emits the cached value when one exists, then runs the fetch,
            // emits the fresh result and stores it under the key. A subscriber can therefore
            // receive two values.
            return BlobCache.LocalMachine.GetAndFetchLatest(key, () => _api.GetUserNotificationsAsync(notificationRequest).SetForApi());
        }

        public IObservable<HttpResponseMessage> ReadNotificationsAsync(NotificationReadRequestDto notificationReadRequest)
        {
            if (notificationReadRequest == null)
            {
                throw new ArgumentNullException(nameof(notificationReadRequest));
            }

            // Read requests return the raw HttpResponseMessage and bypass the cache, so the
            // notification list cached under the receiver's key isn't changed by this call.
            return _api.ReadNotificationsAsync(notificationReadRequest).SetForApi();
        }
    }
}
