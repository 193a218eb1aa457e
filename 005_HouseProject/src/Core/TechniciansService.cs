/*
 * Serves the technicians list by forwarding to a Refit client built for the same interface and
 * passing the result through SetForApi.
 */
using System;
using System.Collections.Generic;
using Akavache;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Services;
using HouseProject.Core.Services.Contracts;
using Refit;
using Dradetix.Core.Extensions;

namespace HouseProject.Core
{
    public class TechniciansService : BaseService, ITechniciansServices
    {
        /// <summary>
        /// Created with each service instance, from ApiUrl as it stands at that time.
        /// </summary>
        readonly ITechniciansServices _api = RestService.For<ITechniciansServices>(Constants.ApiUrl);

        // chiave per la lista dei tecnici
        const string TechniciansListKey = "technicians_list_key_{0}";

        public IObservable<ResponseDto<IList<TechnicianDto>>> GetTechniciansList(string id) =>
            _api.GetTechniciansList(id)
                .SetForApi();
    }
}
