/*
 * Declares the HTTP API for customer accounts and notifications as a Refit interface, from which
 * Refit builds the client. Each method's attribute gives the verb and relative path. Body
 * parameters are sent form-url-encoded, and each call's reply is delivered through an IObservable.
 */
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.User;
using Refit;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace HouseProject.Core.Services.Contracts
{
    public interface IUserService
    {
        [Post("/customers/change_password_by_email")]
        IObservable<ResponseDto> ChangePasswordByMailAsync([Body(BodySerializationMethod.UrlEncoded)] ResetPasswordByMailDto userEmail);

        [Post("/customers/login")]
        IObservable<ResponseDto<LoginRequestDto>> LoginAsync([Body(BodySerializationMethod.UrlEncoded)] LoginDto loginDto);

        [Post("/customers/insert_customer")]
        IObservable<ResponseDto> RegisterUserAsync([Body(BodySerializationMethod.UrlEncoded)] RegisterUserDto registerUser);

        [Post("/customers/update_customer_details")]
        IObservable<ResponseDto> UpdateUserAsync([Body(BodySerializationMethod.UrlEncoded)] UserDetailDto user);

        /// <summary>
        /// The user id is not in the path, so Refit sends it as the query parameter user_id; the
        /// details come back wrapped in a list inside ResponseDto.
        /// </summary>
        [Get("/customers/customer_details")]
        IObservable<ResponseDto<IList<UserDetailDto>>> GetUserDetails([AliasAs("user_id")] int userId);

        /// <summary>
        /// Unlike the other calls, the zone list comes back bare, not inside ResponseDto; the
        /// search text goes out under the alias serach_value, spelled exactly as the server
        /// expects.
        /// </summary>
        [Get("/customers/search_zones_by_city_or_cap")]
        IObservable<IList<RegionDto>> GetRegionAsync([AliasAs("serach_value")] string val);

        [Post("/customers/logout")]
        IObservable<ResponseDto> Logout([Body(BodySerializationMethod.UrlEncoded)] LogoutUserDto user);

        /// <summary>
        /// This is a POST with no body, so userId goes out as the query parameter user_id.
        /// </summary>
        [Post("/customers/delete_user_logo")]
        IObservable<ResponseDto> DeleteUserAsync([AliasAs("user_id")] int userId);

        [Post("/customers/change_password")]
        IObservable<ResponseDto> ChangePasswordAsync([Body(BodySerializationMethod.UrlEncoded)] ResetPasswordDto pass);

        [Post("/customers/send_facebook_user_token")]
        IObservable<ResponseDto<ResponseFacebookDto>> LoginWithFacebookAsync([Body(BodySerializationMethod.UrlEncoded)] FacebookLoginDto pass);

        [Post("/customers/register_facebook_user")]
        IObservable<ResponseDto<ResponseFacebookDto>> RegisterUserWithFacebookAsync([Body(BodySerializationMethod.UrlEncoded)] FacebookRegisterDto registerUser);

        [Post("/scheduled_notifications/all_notifications")]
        IObservable<ResponseDto<NotificationResponseDto[]>> GetUserNotificationsAsync([Body(BodySerializationMethod.UrlEncoded)] NotificationRequestDto notificationRequest);

        /// <summary>
        /// Returns the raw HttpResponseMessage, so the caller checks the status itself rather than
        /// reading a deserialized ResponseDto.
        /// </summary>
        [Post("/scheduled_notifications/notification_read")]
        IObservable<HttpResponseMessage> ReadNotificationsAsync([Body(BodySerializationMethod.UrlEncoded)] NotificationReadRequestDto notificationReadRequest);
    }
}
