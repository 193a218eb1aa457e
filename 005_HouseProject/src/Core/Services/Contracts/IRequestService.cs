/*
 * Service request contract: loads the request catalogue, the estimates for a user, the delivery
 * time options and the item relations, inserts estimates and sends complaints. GetEstimatesAsync
 * is the only method with a Refit attribute; its user id fills the {id} placeholder in the query
 * string through AliasAs("id").
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using Refit;
using System.Net.Http;

namespace HouseProject.Core.Services.Contracts
{
    public interface IRequestService
    {
        IObservable<ResponseDto<List<ServiceRequestItem>>> GeServiceRequestListAsync();

        /// <summary>
        /// Returns a List, while GetEstimatesAsync returns an IList of the same DTO.
        /// </summary>
        IObservable<ResponseDto<List<ServiceRequestEndDto>>> GetAllEstimatesList(int userId);

        IObservable<ResponseDto<List<DeliveryTimeDto>>> GetDeliveryTimeOptions();

        IObservable<ResponseDto<ItemRelations>> GetItemRelations(string itemId);

        IObservable<ResponseDto<EstimateResultDto>> InsertNewEstimate(EstimateInsertDto body);

        /// <summary>
        /// Get all estimates by user id.
        /// </summary>
        /// <param name="userId">User id.</param>
        /// <returns></returns>
        [Get("/estimates/all_estimates?user_id={id}")]
        IObservable<ResponseDto<IList<ServiceRequestEndDto>>> GetEstimatesAsync(
            [AliasAs("id")]int userId);

        IObservable<ResponseDto> SendComplainAsync(ComplainDto complainDto);
    }
}
