/*
 * Refit interface for the customer REST endpoints. The GET calls send the user id as the
 * customer_user_id query value. The POST calls send the DTO as a url-encoded form. Inserts return
 * the new id inside a ResponseDto, and updates return an untyped ResponseDto.
 */
using System;
using Dradetix.Core.Dto;
using Refit;

namespace Dradetix.Core.Services
{
    public interface IClientService
    {
        [Get("/all_address")]
        IObservable<ResponseDto<AddressDto[]>> GetAllAddressAsync([AliasAs("customer_user_id")]int userID);

        [Post("/insert_address")]
        IObservable<ResponseDto<ResponseInsertAddressDto>> InsertNewAddressAsync([Body(BodySerializationMethod.UrlEncoded)]InsertAddressDto addressDto);

        [Post("/update_address")]
        IObservable<ResponseDto> UpdateAddressAsync([Body(BodySerializationMethod.UrlEncoded)]AddressDto addressDto);

        [Get("/all_deadlines")]
        IObservable<ResponseDto<DeadlineDto[]>> GetAllDeadlinesAsync([AliasAs("customer_user_id")]int userID);

        [Post("/insert_deadline")]
        IObservable<ResponseDto<ReponseInsertDeadlineDto>> InsertNewDeadlineAsync([Body(BodySerializationMethod.UrlEncoded)]InsertDeadlineDto addressDto);

        [Post("/update_deadline")]
        IObservable<ResponseDto> UpdateDeadlineAsync([Body(BodySerializationMethod.UrlEncoded)]DeadlineDto addressDto);

        /// <summary>
        /// Unlike the other calls, this returns a bare RegionDto array with no ResponseDto
        /// envelope; the search text goes in the serach_value query value.
        /// </summary>
        [Get("/search_zones_by_city_or_cap")]
        IObservable<RegionDto[]> GetRegionAsync([AliasAs("serach_value")]string val);
    }
}
