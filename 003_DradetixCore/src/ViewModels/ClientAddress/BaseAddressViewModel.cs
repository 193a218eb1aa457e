/*
 * Gives address view models a client service resolved from the Splat locator, plus static mappers
 * between server DTOs, AddressModel and AddressViewModel. Server address records map to models and
 * view models, models map to full update DTOs or to insert DTOs, and region lookups map to partial
 * models that hold only location fields. AddressType is converted to and from its server string
 * form by the ToServer and FromServerAddressType extensions.
 */
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.Services;
using ReactiveUI;
using Splat;

namespace Dradetix.Core.ViewModels.ClientAddress
{
    /// <summary>
    /// Insert DTOs set no address id, while update DTOs carry the existing one; both send the
    /// status "active". Region mappings leave Id, ClientId, Name and Address at their defaults, so
    /// a view model built from a region starts in insert mode, and its empty Name falls back to the
    /// model's ToString text.
    /// </summary>
    public abstract class BaseAddressViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved once per instance when it is constructed; Splat's GetService returns null if no
        /// IClientService is registered.
        /// </summary>
        protected readonly IClientService _service = Locator.Current.GetService<IClientService>();

        /// <summary>
        /// <see cref="RegionDto"/>
        /// <see cref="AddressModel"/>
        /// </summary>
        public static AddressModel RegionDtoToAddresModel(RegionDto regionDto) => new AddressModel()
        {
            ZoneId = regionDto.zone_id,
            City = regionDto.zone_city,
            Cap = regionDto.zone_cap,
            Province = regionDto.zone_province
        };

        /// <summary>
        /// <see cref="AddressModel"/>
        /// <see cref="AddressDto"/>
        /// <see cref="EnumExtensions.ToServer(AddressType)"/>
        /// </summary>
        public static AddressDto AddressModelToAddressDto(AddressModel addressModel) => new AddressDto()
        {
            customer_address_id = addressModel.Id,
            customer_user_id = addressModel.ClientId,
            customer_address_type = addressModel.AddressType.ToServer(),
            customer_address_name = addressModel.Name,
            customer_address_cap = addressModel.Cap,
            customer_address_city = addressModel.City,
            customer_address_province = addressModel.Province,
            customer_address = addressModel.Address,
            customer_address_status = "active",
        };

        /// <summary>
        /// <see cref="AddressModel"/>
        /// <see cref="InsertAddressDto"/>
        /// <see cref="EnumExtensions.ToServer(AddressType)"/>
        /// </summary>
        public static InsertAddressDto AddressModelToInsertAddressDto(AddressModel addressModel) => new InsertAddressDto()
        {
            customer_user_id = addressModel.ClientId,
            customer_address_type = addressModel.AddressType.ToServer(),
            customer_address_name = addressModel.Name,
            customer_address_cap = addressModel.Cap,
            customer_address_city = addressModel.City,
            customer_address_province = addressModel.Province,
            customer_address = addressModel.Address,
            customer_address_status = "active",
        };

        /// <summary>
        /// <see cref="AddressViewModel"/>
        /// <see cref="RegionDto"/>
        /// <see cref="RegionDtoToAddresModel(RegionDto)"/>
        /// </summary>
        public static AddressViewModel RegionDtoToAddressViewModel(RegionDto regionDto) => new AddressViewModel(RegionDtoToAddresModel(regionDto));


        /// <summary>
        /// <see cref="AddressViewModel"/>
        /// <see cref="AddressModel"/>
        /// <see cref="AddressDto"/>
        /// <see cref="AddressDtoToAddressModel(AddressDto)"/>
        /// </summary>
        public static AddressViewModel AddressDtoToAddressViewModel(AddressDto addressDto) => new AddressViewModel(AddressDtoToAddressModel(addressDto));

        /// <summary>
        /// <see cref="AddressModel"/>
        /// <see cref="AddressDto"/>
        /// <see cref="EnumExtensions.FromServerAddressType(string)"/>
        /// </summary>
        public static AddressModel AddressDtoToAddressModel(AddressDto addressDto) => new AddressModel()
        {
            Id = addressDto.customer_address_id,
            ClientId = addressDto.customer_user_id,
            AddressType = addressDto.customer_address_type.FromServerAddressType(),
            Name = addressDto.customer_address_name,
            Cap = addressDto.customer_address_cap,
            City = addressDto.customer_address_city,
            Province = addressDto.customer_address_province,
            Address = addressDto.customer_address
        };
    }
}
