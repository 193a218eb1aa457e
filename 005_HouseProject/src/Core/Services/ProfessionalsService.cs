/*
 * Fetches the professionals list through a Refit client for IProfessionalsServices and wraps the
 * result with SetForApi.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Refit;
using System.Collections.Generic;
using Dradetix.Core.Extensions;

namespace HouseProject.Core.Services
{
    public class ProfessionalsService : BaseService, IProfessionalsServices
    {
        /// <summary>
        /// Refit generates this client against Constants.ApiUrl for the same interface the class
        /// implements. The caller supplies both the user id and the token, and BaseService.Token
        /// and UserId play no part in the request.
        /// </summary>
        private readonly IProfessionalsServices _api = RestService.For<IProfessionalsServices>(Constants.ApiUrl);

        private const string ProfessionalsListKey = "professionals_list_key";

        /// <summary>
        /// Gets the professionals list.
        /// </summary>
        /// <returns>The professionals list.</returns>
        /// <param name="userId">User identifier.</param>
        /// <param name="userToken">User token.</param>
        public IObservable<ResponseDto<IList<ProfessionalDto>>> GetProfessionalsList([AliasAs("user_id")] int userId, [AliasAs("user_token")] string userToken)
                       => _api.GetProfessionalsList(userId, userToken).SetForApi();
    }

}
