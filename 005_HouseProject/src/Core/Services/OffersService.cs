using System;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels;
using Refit;
using System.Collections.Generic;

namespace HouseProject.Core.Services
{
    /// <summary>
    /// Offers service.
    /// </summary>
    public class OffersService : BaseService, IOffersServices
    {
        /// <summary>
        /// The API.
        /// </summary>
        private readonly IOffersServices _api = RestService.For<IOffersServices>(Constants.ApiUrl);
        /// <summary>
        /// Declared but not used; offer lists are always fetched from the server.
        /// </summary>
        private const string OffersListKey = "offers_list_key";

        /// <summary>
        /// Gets the offers list.
        /// </summary>
        /// <returns>The offers list.</returns>
        /// <param name="userId">User identifier.</param>
        public IObservable<ResponseDto<IList<OfferDto>>> GetOffersList([AliasAs("user_id")] int userId)
                        => _api.GetOffersList(userId).SetForApi();

        /// <summary>
        /// Creates the offer.
        /// </summary>
        /// <returns>The create offer.</returns>
        /// <param name="createDto">Create dto.</param>
        public IObservable<ResponseDto<PromotionResponseDto>> CreateOfferAsync(PromotionCreateDto createDto)
                        => _api.CreateOfferAsync(createDto).SetForApi();

        /// <summary>
        /// Gets the offer details.
        /// </summary>
        /// <returns>The offer details.</returns>
        /// <param name="promotionId">Promotion identifier.</param>
        public IObservable<ResponseDto<IList<OfferDto>>> GetOfferDetails(string promotionId)
                        => _api.GetOfferDetails(promotionId).SetForApi();
    }

}
