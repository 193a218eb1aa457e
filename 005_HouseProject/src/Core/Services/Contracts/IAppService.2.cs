/*
 * Refit contract for the homepage settings: one GET returns the full settings and another returns
 * a version DTO from the update-count endpoint.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    public interface IAppService
    {
        [Get("/estimates/mobile_home_page_settings")]
        IObservable<ResponseDto<HomepageDto>> GetHomepageAsync();

        [Get("/estimates/mobile_home_page_settings_update_count")]
        IObservable<ResponseDto<HomepageVersionDto>> GetHomepageVersionAsnyc();
    }
}
