/*
 * Refit contract with two parameterless GET calls under /customers: one for the home page content
 * and one for its last-update version data, each wrapped in ResponseDto.
 */
using System;
using HouseProject.Core.Dto;
using HouseProject.Core.Services;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using Newtonsoft.Json;
using Refit;
using RestSharp;

namespace HouseProject.Core.Services.Contracts
{
    public interface IAppService
    {
        [Get("/customers/get_home_page_info")]
        IObservable<ResponseDto<HomepageDto>> GetHomepageAsync();

        [Get("/customers/last_update")]
        IObservable<ResponseDto<HomepageVersionDto>> GetHomepageVersionAsnyc();
    }
}
