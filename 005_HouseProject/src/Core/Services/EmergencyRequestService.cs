/*
 * Loads emergency service options and submits emergency estimates, with or without a logged-in
 * user. The GET goes through the base class's RestSharp Client. The two inserts flatten the body
 * into fields and hand them, together with the image strings, to PostUsingHttpClient, then apply
 * SetForApi.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Bss.Core.Extensions;
using RestSharp;

namespace HouseProject.Core.Services
{
    public class EmergencyRequestService : BaseService, IEmergencyRequestService
    {
        public IObservable<ResponseDto<EmergencyServicesDto>> GeEmergencyServices(string section)
        {
            var request = new RestRequest("/estimates/emergency_services", Method.GET);

            request.AddHeader("cache-control", "no-cache");

            // On a RestSharp GET this parameter is sent in the query string.
            request.AddParameter("section", section);
          

            return Client
                .AsObservable<ResponseDto<EmergencyServicesDto>>(request)
                .SetForApi();
        }

        public IObservable<ResponseDto<EmergencyResultDto>> InsertNewEstimate(EmergencyInsertBodyDto body)
        {
            var url = Constants.ApiUrl + "/estimates/insert_new_emergent_estimate";

            // nameof yields "quote_images", which is the prefix for the image field names.
            var imgName = nameof(body.quote_images);

            var bodyDictionary = body.ToDictionary(imgName);

            // A null image list becomes an empty array, so PostUsingHttpClient is never given
            // null.
            var images = body.quote_images?.ToArray() ?? new string[0];

            // The formatter names each image by its index: index 0 gives quote_images[0], and
            // index 2 gives quote_images[2].
            return PostUsingHttpClient<ResponseDto<EmergencyResultDto>>(url, bodyDictionary, images,
                    i => string.Format("{0}[{1}]", imgName, i))
                .SetForApi();
        }

        /// <summary>
        /// Same as InsertNewEstimate except for the endpoint URL.
        /// </summary>
        public IObservable<ResponseDto<EmergencyResultDto>> InsertNewEstimateWithoutLogin(EmergencyInsertBodyDto body)
        {
            var url = Constants.ApiUrl + "/estimates/insert_new_emergent_estimate_without_login";

            var imgName = nameof(body.quote_images);

            var bodyDictionary = body.ToDictionary(imgName);

            var images = body.quote_images?.ToArray() ?? new string[0];

            return PostUsingHttpClient<ResponseDto<EmergencyResultDto>>(url, bodyDictionary, images,
                    i => string.Format("{0}[{1}]", imgName, i))
                .SetForApi();
        }
    }
}
