/*
 * Loads the technicians of the currently selected professional and maps each one into a
 * TechnicianViewModel with name, mobile number, description and a remote image. Update marks the
 * state Waiting, and for each response InitModel either replaces Model or handles an invalid
 * reply. Updated is then reported by Update's callback.
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.ViewModels.Professionals
{
    public class TechniciansViewModel : BaseViewModel
    {
        ITechniciansServices _service;
        public TechniciansViewModel(ITechniciansServices service = null)
        {
            _service = service ?? Locator.Current.GetService<ITechniciansServices>();
        }
        public IList<TechnicianViewModel> Model { get; protected set; }
        public string Name { get; protected set; }
        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Waiting);

            // The professional id comes from the static SelectedId shared with the other
            // professional view models.
            _service
                .GetTechniciansList(ProfessionalViewModel.SelectedId)
                .Subscribe(resp =>
                {
                    InitModel(resp);
                    OnUpdate(UpdateState.Updated);
                }, OnError);
        }

        void InitModel(ResponseDto<IList<TechnicianDto>> resp)
        {
            // On an invalid reply Updated is raised here and again by Update's callback. A
            // previously loaded list is kept silently, and with no list yet the response's own
            // exception goes to OnError.
            if (!resp.IsValid())
            {
                OnUpdate(UpdateState.Updated);

                if (Model != null)
                    return;

                OnError(resp.CreateException());
                return;
            }

            // A valid reply replaces Model wholesale rather than appending to it.
            Model = AddRangeTechnicians(resp.data);
        }

        IList<TechnicianViewModel> AddRangeTechnicians(IList<TechnicianDto> dto)
        {
            IList<TechnicianViewModel> list = new List<TechnicianViewModel>();
            foreach (var item in dto)
            {
                TechnicianViewModel opt = new TechnicianViewModel()
                {
                    Name = item.user_name,
                    Phone = item.user_mobile,
                    Description = item.user_description,
                    Image = new ImageViewModel
                    {
                        Url = item.user_image,
                        Storage = StorageType.Remote
                    },
                };
                list.Add(opt);
            };
            return list;
        }
    }
    public class TechnicianViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Not set by the mapping above, so it starts false for every technician.
        /// </summary>
        public bool Extending { get; set; }
        public ImageViewModel Image { get; set; }
    }
}
