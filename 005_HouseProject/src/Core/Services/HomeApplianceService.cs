/*
 * Manages a user's home appliances. Reads of appliances, brands and types go through a Refit
 * client and SetForApi. Create and update build RestSharp POST requests by hand so that label and
 * invoice photos can be attached as files, and they wrap the callback-based ExecuteAsync in an
 * observable. Both writes send the base class's UserId as home_appliance_user_id rather than a
 * value taken from the item.
 */
using System;
using Akavache;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.Dto.HomeAppliance;
using RestSharp;
using Refit;
using System.Collections.Generic;

namespace HouseProject.Core.Services
{
    public class HomeApplianceService : BaseService, IHomeApplianceService
    {
        private const string AllKey = "home_appliance_all_{0}";
        private const string BrandsKey = "home_appliance_brands";
        private const string TypesKey = "home_appliance_types";

        readonly IHomeApplianceService _api =
            RestService.For<IHomeApplianceService>(Constants.ApiUrl);

        /// <summary>
        /// Shared RestSharp client for the two write calls; the paths given to each RestRequest are
        /// relative to Constants.ApiUrl.
        /// </summary>
        readonly RestClient _restClient = new RestClient(Constants.ApiUrl);

        /// <summary>
        /// position and nrRows default to 0 and are passed to the API unchanged.
        /// </summary>
        public IObservable<ResponseDto<HomeApplianceListDto>> GetAllAsync(int userId, int position = 0, int nrRows = 0)
        {
            return _api.GetAllAsync(userId, position, nrRows)
                .SetForApi();
        }
        public IObservable<ResponseDto<IList<ApplianceBrandDto>>> GetBrandsAsync()
        {
            return _api.GetBrandsAsync()
                .SetForApi();
        }

        public IObservable<ResponseDto<IList<ApplianceTypeDto>>> GetTypesAsync()
        {
            return _api.GetTypesAsync()
                .SetForApi();
        }

        /// <summary>
        /// Sends every edit field plus the two delete flags; the description and the photos are
        /// optional, as handled below.
        /// </summary>
        public IObservable<ResponseDto> UpdateAsync(HomeApplianceDto item)
        {
            var request = new RestRequest("/customers/update_home_appliance", Method.POST);

            request.AddParameter("home_appliance_id", item.home_appliance_id);
            request.AddParameter("home_appliance_type_id", item.home_appliance_type_description);
            request.AddParameter("home_appliance_brand_id", item.home_appliance_brand_description);
            request.AddParameter("home_appliance_model", item.home_appliance_model);
            request.AddParameter("home_appliance_purchase_date", item.home_appliance_purchase_date);
            request.AddParameter("delete_invoice_photo_home_appliance", item.delete_invoice_photo_home_appliance);
            request.AddParameter("delete_label_photo_home_appliance", item.delete_label_photo_home_appliance);
            request.AddParameter("home_appliance_user_id", UserId);


            // A null or empty description is left out of the request rather than sent blank.
            if (!string.IsNullOrEmpty(item.home_appliance_description))
            {
                request.AddParameter("home_appliance_description", item.home_appliance_description);
            }

            // A photo is attached only when the value is a path to an existing local file.
            // File.Exists returns false for null or any other value, so no file part is added and
            // nothing is uploaded for that photo.
            if (System.IO.File.Exists(item.home_appliance_label_photo))
            {
                request.AddFile("home_appliance_label_photo", item.home_appliance_label_photo);
            }


            if (System.IO.File.Exists(item.home_appliance_purchase_invoice_photo))
            {
                request.AddFile("home_appliance_purchase_invoice_photo", item.home_appliance_purchase_invoice_photo);
            }

            // Each subscription runs the request again through ExecuteAsync, reusing the same
            // RestRequest. The result is either one OnNext with the deserialized ResponseDto
            // followed by OnCompleted, or one OnError.
            return System.Reactive.Linq.Observable.Create<ResponseDto>((observer) =>
            {
                var job = _restClient.ExecuteAsync<ResponseDto>(request, (resp) =>
                {
                    // The request is treated as failed if IsSuccessful is false; ErrorException, or an
                    // exception naming the status code when there is none, is passed to OnError.
                    if (!resp.IsSuccessful())
                    {
                        observer.OnError(resp.ErrorException ?? new Exception("Request failed with status " + resp.StatusCode));
                        return;
                    }

                    observer.OnNext(resp.Data);
                    observer.OnCompleted();
                });

                // Disposing the subscription aborts the in-flight request through the handle that
                // ExecuteAsync returns.
                return System.Reactive.Disposables.Disposable.Create(job.Abort);
            })
                .SetForApi();
        }

        /// <summary>
        /// Adds an appliance with the same fields as UpdateAsync, except home_appliance_id and the
        /// two delete flags, which are not sent.
        /// </summary>
        public IObservable<ResponseDto> CreateAsync(HomeApplianceDto item)
        {
            var request = new RestRequest("/customers/add_home_appliance", Method.POST);

            request.AddParameter("home_appliance_type_id", item.home_appliance_type_description);
            request.AddParameter("home_appliance_brand_id", item.home_appliance_brand_description);
            request.AddParameter("home_appliance_model", item.home_appliance_model);
            request.AddParameter("home_appliance_purchase_date", item.home_appliance_purchase_date);
            request.AddParameter("home_appliance_user_id", UserId);


            if (!string.IsNullOrEmpty(item.home_appliance_description))
            {
                request.AddParameter("home_appliance_description", item.home_appliance_description);
            }

            // As in UpdateAsync, a photo is uploaded only when its path names an existing file.
            if (System.IO.File.Exists(item.home_appliance_label_photo))
            {
                request.AddFile("home_appliance_label_photo", item.home_appliance_label_photo);
            }


            if (System.IO.File.Exists(item.home_appliance_purchase_invoice_photo))
            {
                request.AddFile("home_appliance_purchase_invoice_photo", item.home_appliance_purchase_invoice_photo);
            }

            return System.Reactive.Linq.Observable.Create<ResponseDto>((observer) =>
            {
                var job = _restClient.ExecuteAsync<ResponseDto>(request, (resp) =>
                {
                    // Failures are reported the same way as in UpdateAsync, through OnError, and
                    // no value is emitted.
                    if (!resp.IsSuccessful())
                    {
                        observer.OnError(resp.ErrorException ?? new Exception("Request failed with status " + resp.StatusCode));
                        return;
                    }

                    observer.OnNext(resp.Data);
                    observer.OnCompleted();
                });

                // Aborts the HTTP call if the subscriber unsubscribes before it finishes.
                return System.Reactive.Disposables.Disposable.Create(job.Abort);
            })
                .SetForApi();
        }
    }


}
