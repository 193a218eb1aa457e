using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Interfaz de chat_users_service.
    /// </summary>
    public interface IChatUsersService
    {
        /// <summary>
        /// Get chat users by user id.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        /// <returns>Returns the list of users.</returns>
        [Get("/customers/chat_users_list")]
        IObservable<ResponseDto<IList<ChatUserDto>>> GetChatUsersList([AliasAs("user_id")]int userId);
    }
}
