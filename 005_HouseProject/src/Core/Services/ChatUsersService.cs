/*
 * Fetches the chat user list for a user by forwarding to a Refit client generated from
 * IChatUsersService, the same interface this class implements, and passing the resulting
 * observable through SetForApi.
 */
using System;
using System.Collections.Generic;
using Akavache;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services
{
    public class ChatUsersService : BaseService, IChatUsersService
    {
        readonly IChatUsersService _api =
            RestService.For<IChatUsersService>(Constants.ApiUrl);

        private const string ChatUsersListKey = "chat_users_list_key";

        public IObservable<ResponseDto<IList<ChatUserDto>>> GetChatUsersList(int userId)
        {
            return _api.GetChatUsersList(userId).SetForApi();
        }
    }
}
