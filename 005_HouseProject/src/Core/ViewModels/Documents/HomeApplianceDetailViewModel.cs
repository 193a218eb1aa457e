/*
 * Holds the edit state of one home appliance and saves it, either as a new record or as a change
 * to an existing one. Type, Brand, Model and Description write straight into the wrapped DTO. Date
 * keeps a parsed copy and writes a day-month-year string, and two ImageViewModel fields track the
 * invoice and label photos. Update validates the input, copies the DTO, swaps the type and brand
 * descriptions for ids from the shared DropdownField lists, fills in the photo fields and sends
 * the copy. HandleResponse reports a message, signals Updated and, after a create, keeps the
 * returned id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using HouseProject.Core.Dto.HomeAppliance;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using ReactiveUI;
using Splat;

namespace HouseProject.Core.ViewModels.Documents
{
    public class HomeApplianceDetailViewModel : BaseViewModel
    {
        private readonly IHomeApplianceService _service;
        private readonly HomeApplianceDto _model;
        /// <summary>
        /// Holds the purchase invoice photo; its Storage is Server while it shows the photo already
        /// stored, and None when there is none.
        /// </summary>
        public ImageViewModel DiscoverImage { get; private set; } = new ImageViewModel { CornerRadius = DefaultCornerRadius };
        public ImageViewModel LabelImage { get; private set; } = new ImageViewModel { CornerRadius = DefaultCornerRadius };
        private DateTime? _date;
        private bool _isNew;
        private readonly Subject<Unit> _updated = new Subject<Unit>();
        public IObservable<Unit> Updated => _updated.AsObservable();
        /// <summary>
        /// When set, Update asks the server to delete the stored invoice photo by sending "true";
        /// otherwise it sends an empty string.
        /// </summary>
        public bool DeleteDiscoverImage;
        public bool DeleteLabelImage;
        /// <summary>
        /// One static instance serves all appliance view models, so the loaded type and brand lists
        /// stay in memory between screens.
        /// </summary>
        private static DropdownField _dropdownFields = new DropdownField();
        public static DropdownField DropdownFields => _dropdownFields;
        private static float DefaultCornerRadius = 15.DpToPixel();

        public HomeApplianceDetailViewModel(HomeApplianceDto model, IHomeApplianceService service = null)
        {
            _model = model ?? new HomeApplianceDto();
            // Counts as new when no model was passed or the model has no id; a null model is
            // replaced by an empty DTO.
            _isNew = model == null || string.IsNullOrEmpty(model.home_appliance_id);
            _service = service ?? Locator.Current.GetService<IHomeApplianceService>();
            DiscoverImage.Storage = string.IsNullOrEmpty(_model.home_appliance_purchase_invoice_photo) ? StorageType.None : StorageType.Server;
            DiscoverImage.Url = _model.home_appliance_purchase_invoice_photo;
            LabelImage.Storage = string.IsNullOrEmpty(_model.home_appliance_label_photo) ? StorageType.None : StorageType.Server;
            LabelImage.Url = _model.home_appliance_label_photo;

            // Only existing appliances get a parsed purchase date; new ones start with no date,
            // which TryValidate rejects until one is set.
            if (!_isNew)
                _date = model.home_appliance_purchase_date.CustomDateParse();

            // Each construction asks again for both dropdown lists; the results land in the shared
            // lists later, whenever they arrive.
            DropdownFields.UpdateDropdowns();
        }

        private readonly Subject<string> _subjectUpdate = new Subject<string>();
        public IObservable<string> WhenUpdatedMessage => _subjectUpdate.AsObservable();

        /// <summary>
        /// Checks Type, Brand and Date in that order and returns the message for the first one
        /// missing. When all three are set, it returns an empty string and sets isValid to true.
        /// </summary>
        public string TryValidate(out bool isValid)
        {
            isValid = false;

            if (string.IsNullOrEmpty(Type))
                return string.Format(TGeneral.RequiredFieldFormated, THomeAppliance.Type);

            if (string.IsNullOrEmpty(Brand))
                return string.Format(TGeneral.RequiredFieldFormated, THomeAppliance.Brand);

            if (!Date.HasValue)
                return string.Format(TGeneral.RequiredFieldFormated, THomeAppliance.AcquiredDate);


            isValid = true;
            return "";
        }

        public override void Update()
        {
            base.Update();
            var errorMsg = TryValidate(out var valid);
            if (!valid)
            {
                // Invalid input is reported only on WhenUpdatedMessage; nothing is sent and the
                // loading indicator is not shown.
                _subjectUpdate.OnNext(errorMsg);
                return;
            }


            // Works on a copy, so replacing descriptions with ids does not change the text the
            // bound fields show.
            var dto = Dto.DeepCopy();

            // The lookup yields null when the description is not in the loaded list, for example
            // if the brands have not arrived yet.
            dto.home_appliance_brand_description = DropdownFields.GetBrandId(dto.home_appliance_brand_description);
            dto.home_appliance_type_description = DropdownFields.GetTypeId(dto.home_appliance_type_description);

            // A photo that is already on the server is sent as an empty string; a newly picked one
            // is sent as its Url.
            dto.home_appliance_purchase_invoice_photo = DiscoverImage.Storage == StorageType.Server ? "" : DiscoverImage.Url;
            dto.delete_invoice_photo_home_appliance = DeleteDiscoverImage ? "true" : "";
            dto.home_appliance_label_photo = LabelImage.Storage == StorageType.Server ? "" : LabelImage.Url;
            dto.delete_label_photo_home_appliance = DeleteLabelImage ? "true" : "";

            Loading.Show();
            // The create or update is picked by _isNew, which HandleResponse clears after the
            // first valid save.
            if (_isNew)
                _service.CreateAsync(dto).Subscribe(HandleResponse, OnError);
            else
                _service.UpdateAsync(dto).Subscribe(HandleResponse, OnError);
        }

        public HomeApplianceDto Dto => _model;

        public bool IsNew => _isNew;

        public string Type
        {
            get => _model.home_appliance_type_description;
            set => _model.home_appliance_type_description = value;
        }


        public string Brand
        {
            get => _model.home_appliance_brand_description;
            set => _model.home_appliance_brand_description = value;
        }

        public DateTime? Date
        {
            get => _date;
            set
            {
                // Written with two-digit day and month and four-digit year, joined by hyphens;
                // clearing the date writes an empty string.
                _model.home_appliance_purchase_date = value.HasValue ? value.Value.ToString("dd-MM-yyyy") : "";
                _date = value;
            }
        }

        public string Model
        {
            get => _model.home_appliance_model;
            set => _model.home_appliance_model = value;
        }

        public string Description
        {
            get => _model.home_appliance_description;
            set => _model.home_appliance_description = value;
        }

        private void HandleResponse(ResponseDto resp)
        {
            Loading.Hide();
            // On a valid response, subscribers get first the Created or Updated message and then
            // the Updated signal; on an invalid one they get only the general error message.
            if (resp.IsValid())
            {
                _subjectUpdate.OnNext(_isNew ? TGeneral.Created : TGeneral.Updated);
                _updated.OnNext(default);
                // The created appliance comes back in data; its id makes a later save an update.
                if (_isNew)
                    _model.home_appliance_id = resp.data.ToJSON().FromJSON<HomeApplianceDto>()?.home_appliance_id;
                // Cleared after any valid save, so every later Update for this instance goes to
                // UpdateAsync.
                _isNew = false;
            }
            else
                _subjectUpdate.OnNext(TGeneral.GeneralError);
        }

        /// <summary>
        /// Keeps the appliance types and brands, both as description lists for the UI and as full
        /// records for mapping between ids and descriptions.
        /// </summary>
        public class DropdownField
        {
            public ReactiveList<string> Brands { get; protected set; } = new ReactiveList<string>();
            public ReactiveList<string> Types { get; protected set; } = new ReactiveList<string>();

            private readonly IHomeApplianceService _api;
            private IList<ApplianceTypeDto> _types = new List<ApplianceTypeDto>();
            private IList<ApplianceBrandDto> _brands = new List<ApplianceBrandDto>();

            public DropdownField()
            {
                _api = Locator.Current.GetService<IHomeApplianceService>();
            }

            public string GetTypeId(string typeDesc)
            {
                // Returns the id of the first type whose description matches, or null when none
                // does.
                return _types.FirstOrDefault(e => e.home_appliance_type_description == typeDesc)?.home_appliance_type_id;
            }

            public string GetTypeDesc(string id)
            {
                return _types.FirstOrDefault(e => e.home_appliance_type_id == id)?.home_appliance_type_description;
            }

            public string GetBrandId(string brandDesc)
            {
                return _brands.FirstOrDefault(e => e.home_appliance_brand_description == brandDesc)?.home_appliance_brand_id;
            }

            public string GetBrandDesc(string id)
            {
                return _brands.FirstOrDefault(e => e.home_appliance_brand_id == id)?.home_appliance_brand_description;
            }

            public void UpdateDropdowns()
            {
                // Each request runs on its own, and errors are dropped by the empty handler. An
                // invalid or empty response leaves the current list and records in place.
                _api.GetTypesAsync().Subscribe(resp =>
                {
                    if (resp.IsValid() && !resp.data.IsNullOrEmpty())
                    {
                        var list = resp.data.Select(e => e.home_appliance_type_description).ToList();
                        // The list is rebuilt only when the descriptions differ. Suppressing
                        // notifications lets bound views see a single reset instead of one change
                        // per item.
                        if (!list.AreEqual(Types.ToList()))
                            using (Types.SuppressChangeNotifications())
                            {
                                Types.Clear();
                                Types.AddRange(list);
                                // The stored records are replaced together with the shown list, so
                                // id lookups use the same data.
                                _types = resp.data.ToArray();
                            }
                    }
                }, _ => { });


                _api.GetBrandsAsync().Subscribe(resp =>
                {
                    if (resp.IsValid() && !resp.data.IsNullOrEmpty())
                    {
                        var list = resp.data.Select(e => e.home_appliance_brand_description).ToList();
                        if (!list.AreEqual(Brands.ToList()))
                            using (Brands.SuppressChangeNotifications())
                            {
                                Brands.Clear();
                                Brands.AddRange(list);
                                _brands = resp.data.ToArray();
                            }
                    }
                }, _ => { });
            }
        }
    }
}
