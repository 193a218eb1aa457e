/*
 * Forwards the homepage and homepage-version requests to a Refit client of the same interface,
 * built against the configured API URL, and passes each returned observable through SetForApi
 * before handing it back.
 */
using System;
using System.Reactive;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Refit;
using RestSharp;
using HouseProject.Core.ViewModels;

namespace HouseProject.Core.Services
{
    public class AppService : BaseService, IAppService
    {
        /// <summary>
        /// Refit generates the HTTP implementation of IAppService at field initialisation, so each
        /// AppService instance owns its own client.
        /// </summary>
        private readonly IAppService _api = RestService.For<IAppService>(Constants.ApiUrl);
        const string HomePageKey = "homepage_settings";

		public IObservable<ResponseDto<HomepageDto>> GetHomepageAsync()
        {
			return _api.GetHomepageAsync().SetForApi();
        }

        public IObservable<ResponseDto<HomepageVersionDto>> GetHomepageVersionAsnyc()
		{
			return _api.GetHomepageVersionAsnyc().SetForApi();
		}

    }
}
