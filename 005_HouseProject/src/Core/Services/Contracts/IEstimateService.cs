/*
 * Refit contract for a single estimate: fetching its details by user and quote, confirming or
 * cancelling it, rating it, paying it and checking for a complaint. Reads use GET with query
 * parameters named through AliasAs, and writes POST their DTO as URL-encoded form fields.
 * GetRatingDetails is the only method that returns a raw HttpResponseMessage, so its caller must
 * read and parse the body itself.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using RestSharp;
using Refit;
using System.Net.Http;

namespace HouseProject.Core.Services.Contracts
{
    public interface IEstimateService
    {
        [Get("/estimates/estimate_details")]
        IObservable<ResponseDto<EstimateDto>> GetDetailsEstimate([AliasAs("user_id")]int userId, [AliasAs("quote_id")] int quoteId);

        [Post("/estimates/confirm_estimate")]
        IObservable<ResponseDto> ConfirmEstimate([Body(BodySerializationMethod.UrlEncoded)] EstimateConfirmDto estimateDto);

        /// <summary>
        /// RejectEstimate is backed by the cancel endpoint.
        /// </summary>
        [Post("/estimates/cancel_estimate")]
        IObservable<ResponseDto> RejectEstimate([Body(BodySerializationMethod.UrlEncoded)] EstimateRejectDto estimateDto);

        [Get("/estimates/get_rating_details")]
        IObservable<HttpResponseMessage> GetRatingDetails([AliasAs("quote_id")]int quoteId);

        [Post("/estimates/add_new_rating")]
        IObservable<ResponseDto> AddRating([Body(BodySerializationMethod.UrlEncoded)] InsertRatingDto ratingDto);

        [Post("/estimates/pay")]
        IObservable<ResponseDto<PaymentResponseDto>> PayAsync([Body(BodySerializationMethod.UrlEncoded)] PaymentRequestDto data);

        [Post("/estimates/check_report")]
        IObservable<ResponseDto<ComplainResponseDto>> CheckIfHaveComplain([Body(BodySerializationMethod.UrlEncoded)] ComplainRequestDto complainRequestDto);
    }
}
