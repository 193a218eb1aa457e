/*
 * Loads the data for the emergency request screen as a chain of three calls: services of group
 * "1", then group "2", then the delivery time options. Each call is started only from the handler
 * of the previous reply. An error reply stops the chain at that step, and it is raised through
 * OnError only while the matching list is still unset. The file also holds two wrappers: one turns
 * a service item into an id, a name and an online logo, and the other copies the fields of a
 * submission result into strings for display.
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.ViewModels;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.Legacy;
using Splat;
using Dradetix.Core.ViewModels.ClientAddress;
using Dradetix.Core.Extensions;

namespace HouseProject.Core.ViewModels.EmergencyRequest
{
    public class EmergencyRequestViewModel : Dradetix.Core.ViewModels.BaseViewModel
    {
        private readonly IRequestService _serviceRequest;
        private readonly IEmergencyRequestService _service;
        public EmergencyRequestViewModel(IEmergencyRequestService service = null, IRequestService serviceRequest = null)
        {
            _service = service ?? Locator.Current.GetService<IEmergencyRequestService>();
            _serviceRequest = serviceRequest ?? Locator.Current.GetService<IRequestService>();
        }

        public override void Update()
        {
            base.Update();
            OnUpdate();

            _service.GeEmergencyServices("1")
                    .Subscribe(InitS1, OnError);
        }

        public string Nr { get; private set; }
        public IList<EmergencyServiceItem> ModelS1 { get; private set; }
        public IList<EmergencyServiceItem> ModelS2 { get; private set; }
        public IList<DeliveryTimeDto> DeliveryTimeOptions { get; private set; }
        public string Title { get; private set; }
        public string Select { get; private set; }
        public string Services { get; private set; }
        public string Arisans { get; private set; }

        void InitS1(ResponseDto<EmergencyServicesDto> resp)
        {
            var lst = resp?.data?.list_of_services;
            // A reply without a service list and without an error stops the chain, so ModelS2 and
            // DeliveryTimeOptions stay unset.
            if (lst == null && string.IsNullOrEmpty(resp?.error))
                return;

            // When a list is already loaded and a later reply is empty, the old list is kept and
            // the chain stops here, so group "2" is not requested again.
            if (ModelS1 != null && lst?.Count == 0)
                return;

            if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.Update);
                // Once ModelS1 exists, an error only signals the update; it is raised only on the
                // first load.
                if (ModelS1 != null)
                    return;
                OnError(new System.Exception(resp.error));
                return;
            }

            Nr = resp.data.emergency_phone_number;
            ModelS1 = lst;

            _service.GeEmergencyServices("2")
                     .Subscribe(InitS2, OnError);

        }

        void InitS2(ResponseDto<EmergencyServicesDto> resp)
        {
            if (ModelS2 != null && resp.data?.list_of_services?.Count == 0)
                return;

            if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.Update);
                if (ModelS2 != null)
                    return;
                OnError(new System.Exception(resp.error));
                return;
            }

            // Nr is overwritten with the number from the group "2" reply, so that number is the
            // one that remains.
            Nr = resp.data.emergency_phone_number;
            ModelS2 = resp.data.list_of_services;

            _serviceRequest.GetDeliveryTimeOptions()
                           .Subscribe(InitTime, OnError);
        }

        void InitTime(ResponseDto<List<DeliveryTimeDto>> r)
        {
            // An empty reply without an error gives an empty, non-null option list.
            if (string.IsNullOrEmpty(r.error) && r.data?.Count ==0)
            {
                OnUpdate(UpdateState.Update);
                DeliveryTimeOptions = new List<DeliveryTimeDto>();
                return;
            }

            // Any error is raised regardless of what was loaded before, and DeliveryTimeOptions
            // keeps its old value.
            if (!string.IsNullOrEmpty(r.error))
            {
                OnUpdate(UpdateState.Update);
                OnError(new System.Exception(r.error));
                return;
            }

            DeliveryTimeOptions = r.data;
            OnUpdate(UpdateState.Update);

        }
    }

    public class EmergencyRequestItemViewModel : Dradetix.Core.ViewModels.BaseViewModel
    {
        public EmergencyServiceItem model { get; set; }
        public string Id { get; set; } = "";
        public EmergencyRequestItemViewModel(EmergencyServiceItem _model)
        {
            model = _model;
            // Values are copied once at construction. Update copies them again from model, which
            // may have been replaced through its setter.
            InitModel();
        }

        public override void Update()
        {
            base.Update();
            Loading.Show();

            InitModel();
            OnUpdate(UpdateState.Successfull);
        }


        void InitModel()
        {
            // With no item, Id stays empty and Name and Logo stay null.
            if (model == null)
                return;

            Id = model.item_id;
            Name = model.item_title;
            Logo = new ImageViewModel() { Url = model.item_logo, Storage = StorageType.OnLine };
        }


        public string Name { get; set; }
        public ImageViewModel Logo { get; set; }

    }

    public class EmergencyRequestResultViewModel : Dradetix.Core.ViewModels.BaseViewModel
    {
        public EmergencyResultDto Model { get; set; }


        public string NrRequest { get; set; } = "";

        public EmergencyRequestResultViewModel(EmergencyResultDto model)
        {
            Model = model;
            InitModel();
        }

        public override void Update()
        {
            base.Update();
            Loading.Show();

            InitModel();
            Loading.Hide();
        }

        void InitModel()
        {
            // Construction reads Model right away, so it requires a non-null result.
            NrRequest = Model.quote_id;
            DateRequest = Model.quote_created;
            ServiceRequested = Model.quote_service_name;
            ProfessionistId = Model.professionist_id;
        }

        public string DateRequest { get; set; }
        public string ServiceRequested { get; set; }        
        public string ProfessionistId { get; set; }
    }
}
