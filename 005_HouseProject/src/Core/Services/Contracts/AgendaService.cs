/*
 * Gets a user's agenda by forwarding to a Refit client built from IAgendaServices at
 * Constants.ApiUrl. The class implements that same interface, so callers reach the REST endpoint
 * through it with SetForApi applied.
 */
using System;
using Akavache;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    public class AgendaService : BaseService, IAgendaServices
    {
        private readonly IAgendaServices _api = RestService.For<IAgendaServices>(Constants.ApiUrl);

        private const string AgendaListKey = "agenda__key";
        

        public IObservable<ResponseDto<AgendaDto>> GetAgendaList(int userId)
        {
            return _api.GetAgendaList(userId).SetForApi();
        }
    }
}
