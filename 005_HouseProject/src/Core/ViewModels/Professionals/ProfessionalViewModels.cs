/*
 * Turns the professionals list from the service into ProfessionalViewModel items and maps each
 * ProfessionalDto into display fields, remote image models, offered services and per-user rating
 * details. ProfessionalsListViewModel fetches the list with the signed-in user's id and token and
 * builds one item per DTO. Each ProfessionalViewModel keeps its own DTO but fills its fields from
 * the static model property, which Update first resets to that DTO. The static SelectedId is read
 * by the comments and technicians view models to pick which professional to load.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using Bss.Core.Extensions;
using Dradetix.Core.Dto;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.Services.Contracts;
using Splat;
using HouseProject.Core.Dto;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.Professionals
{
    public class RatingBarViewModel : ReactiveObject
    {
        public float Rating { get; set; }
    }

    public class ProfessionalsListViewModel : BaseViewModel
    {
        IProfessionalsServices _service;

        public ProfessionalsListViewModel(IProfessionalsServices service = null)
        {
            // An injected service wins. Otherwise the Splat locator supplies one.
            _service = service ?? Locator.Current.GetService<IProfessionalsServices>();
        }

        public IList<ProfessionalViewModel> Model { get; private set; }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Waiting);

            _service
                .GetProfessionalsList(UserViewModel.User.user_id, UserViewModel.User.user_token)
                .Subscribe(resp =>
                {
                    InitModel(resp);
                    OnUpdate(UpdateState.Updated);
                }, OnError);
        }
		private void InitModel(ResponseDto<IList<ProfessionalDto>> resp)
		{
            // Once a list is shown, an empty reply or an error reply leaves it untouched and
            // raises nothing. With no list yet, an error goes to OnError, and an empty successful
            // reply builds an empty Model.
            if(Model != null && resp.data?.Count == 0)
            {
                return;
            }

			if (!string.IsNullOrEmpty(resp.error))
			{
				if (Model != null)
				{
					return;
				}
				OnError(new Exception(resp.error));
				return;
			}
            Model = new List<ProfessionalViewModel>();
            foreach (var item in resp.data)
            {
                Model.Add(new ProfessionalViewModel(item));
            }
            // The loading indicator is hidden only after a list has been built. The early returns
            // above leave it as it was.
            Loading.Hide();
        }
    }
    public class ProfessionalViewModel : BaseViewModel
    {
        public ProfessionalViewModel(ProfessionalDto _model)
        {
            _ownModel = _model;
            // The static is set before InitModel runs, so the constructor always maps the DTO it
            // was just given.
            model = _model;
            InitModel();
        }
        /// <summary>
        /// Static and shared by every view model in this namespace that loads per-professional
        /// data, starting as an empty string.
        /// </summary>
        public static string SelectedId { get; set; } = "";
        public string Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Province { get; set; }
        public string State { get; set; }
        public string Mobile { get; set; }
        public ImageViewModel Logo { get; set; }
        public string Address { get; set; }
        public string Cap { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Timetable { get; set; }
        public int Rating { get; set; }
        public IList<ImageViewModel> SliderImages { get; set; }
        public IList<Service> Services { get; set; }
        public IList<UsersItemRatingDetail> RatingDetails { get; set; }
        /// <summary>
        /// Static, so every instance shares the last DTO passed in; Update restores this instance's
        /// own DTO before reloading.
        /// </summary>
        public static ProfessionalDto model { get; set; }
        private readonly ProfessionalDto _ownModel;
        /// <summary>
        /// Shows the loading indicator while the fields are rebuilt from this instance's own DTO.
        /// </summary>
        public override void Update()
        {
            base.Update();
            Loading.Show();
            model = _ownModel;
            InitModel();
            Loading.Hide();
        }
        void InitModel()
        {
            // A null model leaves every field at its previous value.
            if (model == null)
                return;
            Id = model.user_id;
            Name = model.user_name;
            Email = model.user_email;
            Province = model.user_province;
            State = model.user_state;
            Mobile = model.user_mobile;
            Logo = new ImageViewModel(){
                Url = model.user_image,
                Storage = StorageType.Remote
            };
            // Slider images are mapped by GetImages from the DTO's slider_images.
            SliderImages = GetImages(model.slider_images);
            // Falls back to zero when rating_details is missing.
            Rating = model.rating_details?.total ?? 0;
            Address = model.user_address;
            Cap = model.user_cap;
            City = model.user_city;
            Region = model.user_region;
            Country = model.user_country;
            Phone = model.user_fixed_phone;
            Timetable = model.professional_opening_time;
            Services = AddRangeServices(model.professional_services);
            RatingDetails = AddRangeRatingUserDetails(model.rating_details?.users_rating_details);
        }
        /// <summary>
        /// Returns an empty list when dto is null or empty.
        /// </summary>
        IList<UsersItemRatingDetail> AddRangeRatingUserDetails(IList<Dto.UsersRatingDetail> dto)
        {
            IList<UsersItemRatingDetail> list = new List<UsersItemRatingDetail>();

            if (dto == null || dto.Count == 0)
                return list;

            foreach (var item in dto)
            {
                UsersItemRatingDetail opt = new UsersItemRatingDetail()
                {
                    Total = item.total,
                    UserImage = item.user_image,
                    UserName = item.user_name,
                    UserId = item.user_id,
                    QuoteRatingComment = item.quote_rating_comment,
                    QuoteId = item.quote_id
                };
                // A missing rating_detail leaves RatingDetail null. Missing stars_values gives an
                // empty StarsValues list rather than null.
                if (item.rating_detail != null)
                {
                    opt.RatingDetail = new RatingItemDetail();
                    opt.RatingDetail.Total = item.rating_detail.total;
                    opt.RatingDetail.StarsValues = new List<int>();
                    if (item.rating_detail.stars_values != null)
                    {
                        opt.RatingDetail.StarsValues.AddRange(item.rating_detail.stars_values);
                    }
                }
                list.Add(opt);
            }
            return list;
        }
        IList<Service> AddRangeServices(IList<ProfessionalService> dto)
        {
            IList<Service> list = new List<Service>();

            // An empty service list returns early. Each item's type text is converted to a
            // TypeWarning through ToTypeWarning.
            if (dto.Count == 0)
                return list;

            foreach (var item in dto)
            {
                Service opt = new Service()
                {
                    Id = item.item_id,
                    Type = item.item_type.ToTypeWarning(),
                    Title = item.item_title,
                    Logo = new ImageViewModel
                    {
                        Url = item.item_logo,
                        Storage = StorageType.Remote
                    },
                };
                list.Add(opt);
            }
            return list;
        }
    }
    public class Service
    {
        public string Id { get; set; }
        public TypeWarning Type { get; set; }
        public string Title { get; set; }
        public ImageViewModel Logo { get; set; }
    }
    public class RatingItemDetail
    {
        public int Total { get; set; }
        public List<int> StarsValues { get; set; }
    }
    /// <summary>
    /// Total stays a string here, copied as-is from the DTO, while RatingItemDetail.Total is an
    /// int.
    /// </summary>
    public class UsersItemRatingDetail
    {
        public string Total { get; set; }
        public string UserImage { get; set; }
        public string UserName { get; set; }
        public string UserId { get; set; }
        public string QuoteRatingComment { get; set; }
        public string QuoteId { get; set; }
        public RatingItemDetail RatingDetail { get; set; }
    }
}
