using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Api lista de profesionales.
    /// </summary>
    public interface IProfessionalsServices
    {
        /// <summary>
        /// Obtener la lista de professionales.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        /// <param name="userToken">User token.</param>
        /// <returns></returns>
        [Get("/customers/list_of_professionals")]
        IObservable<ResponseDto<IList<ProfessionalDto>>> GetProfessionalsList([AliasAs("user_id")] int userId, [AliasAs("user_token")] string userToken);
    }
}
