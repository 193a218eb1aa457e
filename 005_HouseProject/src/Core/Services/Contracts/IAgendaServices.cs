using System;
using Dradetix.Core;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Service api agenda.
    /// </summary>
    public interface IAgendaServices
    {
        /// <summary>
        /// Get the agenda list.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        /// <returns></returns>
        [Get("/customers/get_user_agenda_rows")]
        IObservable<ResponseDto<AgendaDto>> GetAgendaList([AliasAs("user_id")]int userId);
    }
}
