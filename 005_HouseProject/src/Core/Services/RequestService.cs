/*
 * Gathers the estimate and service-request calls, which use three transports: a Refit client over
 * BHttpClient, the shared static RestSharp Client for GET queries, and the multipart
 * PostUsingHttpClient helper for submissions that carry images. Whichever transport is used, every
 * returned observable goes through SetForApi.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Dto;

using Refit;
using System.Collections.Generic;
using Dradetix.Core.Extensions;
using RestSharp;
using System.Net.Http;
using System.Linq;
using Bss.Core.Extensions;
using Dradetix.Core.Services;

namespace HouseProject.Core.Services
{
    public class RequestService : BaseService, IRequestService
    {
        private IRequestService _api = RestService.For<IRequestService>(new BHttpClient(Constants.ApiUrl));
        private const string AllEstimatesKey = "all_estimates";

        public IObservable<ResponseDto<List<ServiceRequestItem>>> GeServiceRequestListAsync()
        {
            // Resources are relative to the shared Client's base URL, and the no-cache header asks
            // that no cached copy answer the request. The GET methods below follow the same
            // pattern.
            var request = new RestRequest("/estimates/all_services", RestSharp.Method.GET);
            request.AddHeader("cache-control", "no-cache");

            return Client.AsObservable<ResponseDto<List<ServiceRequestItem>>>(request, null).SetForApi();
        }

        public IObservable<ResponseDto<IList<ServiceRequestEndDto>>> GetEstimatesAsync(int userId) => _api.GetEstimatesAsync(userId).SetForApi();

        public IObservable<ResponseDto<List<ServiceRequestEndDto>>> GetAllEstimatesList(int userId)
        {
            var request = new RestRequest("/estimates/all_estimates", RestSharp.Method.GET);
            request.AddHeader("cache-control", "no-cache");
            // On a GET, RestSharp puts this parameter in the query string, so user_id 7 gives
            // /estimates/all_estimates?user_id=7.
            request.AddParameter("user_id", userId);

            return Client.AsObservable<ResponseDto<List<ServiceRequestEndDto>>>(request, null).SetForApi();
        }

        public IObservable<ResponseDto<List<DeliveryTimeDto>>> GetDeliveryTimeOptions()
        {
            var request = new RestRequest("/estimates/delivery_time_options", RestSharp.Method.GET);
            request.AddHeader("cache-control", "no-cache");

            return Client.AsObservable<ResponseDto<List<DeliveryTimeDto>>>(request, null).SetForApi();
        }

        public IObservable<ResponseDto<ItemRelations>> GetItemRelations(string itemId)
        {
            var request = new RestRequest("/estimates/item_relations", RestSharp.Method.GET);
            request.AddHeader("cache-control", "no-cache");
            request.AddParameter("item_id", itemId);

            return Client.AsObservable<ResponseDto<ItemRelations>>(request, null).SetForApi();
        }

        public IObservable<ResponseDto<EstimateResultDto>> InsertNewEstimate(EstimateInsertDto body)
        {
            // A full URL is built here because PostUsingHttpClient uses a new HttpClient that has
            // no base address.
            var url = Constants.ApiUrl + "/estimates/insert_new_estimate";
            // The image property's name is passed to ToDictionary and also prefixes each file
            // part, so two images go out as quote_images[0] and quote_images[1].
            var imgName = nameof(EstimateInsertDto.quote_images);
            var data = body.ToDictionary(imgName);
            // When there are no images, an empty array is used, so only the form fields are
            // posted.
            var files = body.quote_images?.ToArray() ?? new string[0];

            return this.PostUsingHttpClient<ResponseDto<EstimateResultDto>>(url, data,
                                                                  files, i => $"{imgName}[{i}]")
                       .SetForApi();
        }

        public IObservable<ResponseDto> SendComplainAsync(ComplainDto complainDto)
        {
            var url = Constants.ApiUrl + "/estimates/insert_new_report";
            var imgName = nameof(ComplainDto.report_photo);
            var data = complainDto.ToDictionary(imgName);
            // report_photo is used directly as the array of file paths and falls back to an empty
            // array when it is null. Two photos become parts report_photo[0] and report_photo[1].
            var files = complainDto.report_photo ?? new string[0];

            return this.PostUsingHttpClient<ResponseDto>(url, data,
                                                         files, i => $"{imgName}[{i}]")
                       .SetForApi();
        }
    }
}
