/*
 * Shows one promotional offer and lets the user turn it into a quote. An instance is built in one
 * of two ways. Built with a service, `Update` loads the offer whose id is in the static
 * `IdSelected`. Built from an `OfferDto`, it copies the offer's fields straight away.
 * `CreatePromotion` posts the offer and service ids for the user and converts the reply into an
 * `EstimateResultDto` for `CreatedCallback`.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Reactive.Threading.Tasks;
using HouseProject.Core.Dto;
using Dradetix.Core.Dto;
using Splat;
using HouseProject.Core.Screens;
using ReactiveUI;
using System.Reactive;
using Dradetix.Core.Extensions;

namespace HouseProject.Core.ViewModels.Offers
{
    public class OfferDetailsViewModel : BaseViewModel
    {

        private readonly IOffersServices _service;

        public OfferDto model { get; protected set; }

        /// <summary>
        /// Static, so one selected id is shared by every instance; it must be set before `Update`
        /// runs.
        /// </summary>
        public static string IdSelected { get; set; }

        public OfferDetailsViewModel(IOffersServices service = null)
        {
            _service = service ?? Locator.Current.GetService<IOffersServices>();
            Initialiaze();
        }

        /// <summary>
        /// Builds from an already loaded offer; this constructor leaves `_service` unset.
        /// </summary>
        public OfferDetailsViewModel(OfferDto item)
        {
            model = item;
            InitModel();
            Initialiaze();
        }
        public Action<EstimateResultDto> CreatedCallback { get; set; }

        public ReactiveCommand<Unit, EstimateResultDto> CreatePromotion { get; private set; }

        public string Id { get; set; }
        public string Title { get; set; }
        public string Discount { get; set; }
        public string Details { get; set; }
        public string DiscountColor { get; set; }
        public string IdService { get; set; }
        public IList<ImageViewModel> Images { get; set; }
        public ImageViewModel Logo { get; set; }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Loading);
            _service.GetOfferDetails(IdSelected).Subscribe((resp) =>
            {
                ResponseModel(resp);
                // A null model here means the response had no offer. Completion is signalled only
                // when there was no error, because `ResponseModel` already reported the error
                // case.
                if (model == null)
                {
                    if (string.IsNullOrEmpty(resp.error))
                        OnUpdate(UpdateState.Complete);
                    return;
                }
                InitModel();
                OnUpdate(UpdateState.Complete);
            }, OnError);
        }

        private void ResponseModel(ResponseDto<IList<OfferDto>> resp)
        {
            // An empty result keeps the model already shown; when no model exists yet it falls
            // through and leaves the model unset.
            if (model != null && resp.data.Count == 0)
            {
                return;
            }
            else if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.Complete);
                if (model != null)
                    return;


                OnError(new Exception(resp.error));
                return;
            }

            // Only the first offer in the response is used; an empty, error-free response with no
            // prior model leaves `model` null.
            if (resp.data.Count > 0)
                model = resp.data[0];
        }

        private void InitModel()
        {
            Id = model.promotion_id;
            Title = model.promotion_title;
            Discount = model.promotion_discount;
            Details = model.promotion_content;
            Images = GetImages(model.promotion_images);
            Logo = GetImage(model.promotion_image);
            DiscountColor = model.promotion_discount_color;
            IdService = model.promotion_service_id;
        }

        private async Task<EstimateResultDto> CreatePromotionkAsync()
        {
            // Both ids are parsed from strings with `int.Parse`, so a non-numeric `IdService` or
            // `Id` throws `FormatException` and fails the command.
            var dto = new PromotionCreateDto
            {
                user_id = UserId,
                service_id = int.Parse(IdService),
                promotion_id = Int32.Parse(Id)
            };

            var resp = await _service.CreateOfferAsync(dto).ToTask();
            if (!resp.IsValid())
            {
                throw resp.CreateException();
            }
            // The numeric quote id is converted to a string to fill the estimate result shown
            // after creation.
            return new EstimateResultDto
            {
                quote_id = resp.data.quote_id.ToString(),
                quote_service_name = resp.data.service_name,
                quote_created = resp.data.quote_created
            };
        }

        private void Initialiaze()
        {
            CreatePromotion = ReactiveCommand.CreateFromTask(_ => CreatePromotionkAsync());
            // Each successful command result is forwarded to `CreatedCallback` if one is set.
            CreatePromotion.Subscribe((dto) =>
            {
                CreatedCallback?.Invoke(dto);
            });
            WireCommand(CreatePromotion, true);
        }
    }
}
