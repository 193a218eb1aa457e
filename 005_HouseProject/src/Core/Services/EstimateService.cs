/*
 * Wraps estimate operations (confirm, details, rating, reject and payment) around a Refit client
 * built over BHttpClient, applying SetForApi to each. The complaint check goes through Akavache's
 * LocalMachine cache, keyed by quote id, instead. A later check reaches the server again only
 * after the static InvalidateCheckIfHaveComplain clears that key.
 */
using System;
using System.Net.Http;
using System.Reactive;
using Akavache;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Services;
using HouseProject.Core.Services.Contracts;
using Refit;

namespace HouseProject.Core.Services
{
    public class EstimateService : BaseService, IEstimateService
    {
        private readonly IEstimateService _api =
            RestService.For<IEstimateService>(new BHttpClient(Constants.ApiUrl));

        private const string EstimateListKey = "estimate_list_key_{0}";
        private const string RatingDetailKey = "estimate_details_key_{0}";
        private const string ComplainKey = "complain_quote_{0}";

        public IObservable<ResponseDto> ConfirmEstimate([Body(BodySerializationMethod.UrlEncoded)]EstimateConfirmDto estimateDto)
        {
            return _api.ConfirmEstimate(estimateDto).SetForApi();
        }

        public IObservable<ResponseDto<EstimateDto>> GetDetailsEstimate(int userId, int quoteId)
        {
            return _api.GetDetailsEstimate(userId, quoteId).SetForApi();
        }

        public IObservable<HttpResponseMessage> GetRatingDetails(int quoteId)
        {
            return _api.GetRatingDetails(quoteId).SetForApi();
        }

        public IObservable<ResponseDto> AddRating([Body(BodySerializationMethod.Json)] InsertRatingDto ratingDto)
        {
            return _api.AddRating(ratingDto).SetForApi();
        }

        public IObservable<ResponseDto> RejectEstimate([Body(BodySerializationMethod.Json)]EstimateRejectDto estimateDto)
        {
            return _api.RejectEstimate(estimateDto).SetForApi();
        }

        public IObservable<ResponseDto<PaymentResponseDto>> PayAsync([Body(BodySerializationMethod.UrlEncoded)]PaymentRequestDto data)
        {
            return _api.PayAsync(data).SetForApi();
        }

        public IObservable<ResponseDto<ComplainResponseDto>> CheckIfHaveComplain(
            [Body(BodySerializationMethod.UrlEncoded)] ComplainRequestDto complainRequestDto)
        {
            // For quote_id 42 the key is "complain_quote_42", the same key the invalidation method
            // builds.
            var key = string.Format(ComplainKey, complainRequestDto.quote_id);
            // GetOrFetchObject returns the cached result if there is one. Otherwise it calls the
            // API and stores the result with no expiry. This path skips SetForApi.
            return BlobCache.LocalMachine.GetOrFetchObject(key, () =>
            {
                return _api.CheckIfHaveComplain(complainRequestDto);
            });
        }

        public static void InvalidateCheckIfHaveComplain(int quoateId)
        {
            // The id must equal the quote_id used in the check, or a different entry is targeted
            // and the cached result stays.
            var key = string.Format(ComplainKey, quoateId);
            // Subscribe ignores the result and any error, and it does not wait for the removal to
            // finish.
            BlobCache.LocalMachine.Invalidate(key).Subscribe();
        }
    }
}
