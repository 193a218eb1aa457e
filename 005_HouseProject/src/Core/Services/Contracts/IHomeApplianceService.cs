/*
 * Home appliance contract: the appliance list, the types and the brands come from Refit GET
 * endpoints, while create and update carry no Refit attribute.
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto.HomeAppliance;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    public interface IHomeApplianceService
    {
        /// <summary>
        /// position and nrRows default to 0, and the call passes those zeros as query values.
        /// </summary>
        [Get("/customers/list_of_home_appliances")]
        IObservable<ResponseDto<HomeApplianceListDto>> GetAllAsync([AliasAs("user_id")] int userId, [AliasAs("position")] int position = 0, [AliasAs("nr_rows")] int nrRows = 0);

        [Get("/customers/list_of_home_appliance_types")]
        IObservable<ResponseDto<IList<ApplianceTypeDto>>> GetTypesAsync();

        [Get("/customers/list_of_home_appliance_brands")]
        IObservable<ResponseDto<IList<ApplianceBrandDto>>> GetBrandsAsync();

        IObservable<ResponseDto> CreateAsync(HomeApplianceDto item);

        IObservable<ResponseDto> UpdateAsync(HomeApplianceDto item);
    }
}
