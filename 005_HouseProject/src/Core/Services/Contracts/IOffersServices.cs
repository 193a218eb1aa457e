using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;

namespace HouseProject.Core.Services.Contracts
{
    /// <summary>
    /// Offers services.
    /// </summary>
    public interface IOffersServices
    {
        /// <summary>
        /// Get the list of offers.
        /// </summary>
        /// <param name="userId">User identifier.</param>
        [Get("/promotions/get_all_promotions")]
        IObservable<ResponseDto<IList<OfferDto>>> GetOffersList([AliasAs("user_id")] int userId);

        /// <summary>
        /// Get the details of the offers.
        /// </summary>
        /// <param name="promotionId">Promotion identifier.</param>
        [Get("/promotions/get_promotion_details")]
        IObservable<ResponseDto<IList<OfferDto>>> GetOfferDetails([AliasAs("promotion_id")] string promotionId);

        /// <summary>
        /// Create the offers.
        /// </summary>
        [Post("/customers/create_quote_from_promotion")]
        IObservable<ResponseDto<PromotionResponseDto>> CreateOfferAsync(PromotionCreateDto createDto);
    }
}
