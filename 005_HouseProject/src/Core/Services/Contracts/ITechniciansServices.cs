using System;
using System.Collections.Generic;
using Dradetix.Core;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Techniciaans services.
    /// </summary>
    public interface ITechniciansServices
    {
        /// <summary>
        /// Get the list of technicians.
        /// </summary>
        /// <param name="id">Professional identifier.</param>
        [Get("/customers/list_of_professional_technicians")]
        IObservable<ResponseDto<IList<TechnicianDto>>> GetTechniciansList([AliasAs("professional_id")] string id);
    }
}
