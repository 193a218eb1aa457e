/*
 * Holds the state of one emergency request form and submits it as an estimate: the chosen service
 * item, delivery time, note, images, client address and a chain of related item choices.
 * GetRelation loads the relations of an item into Relations and raises AddRelations.
 * SelecteRelation records a choice, drops the choices that hung below the old one (raising
 * RemoveRelations for each), then loads the next level. GetBody flattens all this into the insert
 * body; SendWithLogin builds that body itself, while SendWithoutLogin receives it ready-made.
 */
using System;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Dradetix.Core.ViewModels;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.Legacy;
using Splat;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels.ClientAddress;

namespace HouseProject.Core.ViewModels.EmergencyRequest
{
    public class EmergencyRequestPickListModel : BaseViewModel
    {
        private readonly IEmergencyRequestService _service;
        private readonly IRequestService _serviceRequest;

        public bool FirstInit { get; set; } = true;
        public Dictionary<string, ItemRelations> Relations { get; set; } = new Dictionary<string, ItemRelations>();
        /// <summary>
        /// Maps an item id to the id chosen under it, and an empty value marks a level that is
        /// shown but not yet chosen. Each value is also a key for the next level, which is the
        /// chain the recursive removal walks.
        /// </summary>
        public Dictionary<string, string> SelectedRelations { get; set; } = new Dictionary<string, string>();
        private AddressViewModel _CurrentAddress;

        public event System.Action<string, ItemRelations> AddRelations;
        public event System.Action<string> RemoveRelations;


        public EmergencyRequestPickListModel(EmergencyRequestItemViewModel _model, IList<DeliveryTimeDto> timeList)
        {
            Model = _model;
            DeliveryTimeOptions = timeList;
            _service = Locator.Current.GetService<IEmergencyRequestService>();
            _serviceRequest = Locator.Current.GetService<IRequestService>();
            // The address list is created for UserId and registered through AddViewModel, and
            // Update initialises it later.
            AddressListViewModel = new AddressListViewModel(UserId);
            AddViewModel(AddressListViewModel, true);
        }

        public AddressListViewModel AddressListViewModel { get; }

        public EmergencyRequestItemViewModel Model { get; set; }
        public string Note { get; set; }
        public List<string> ImgList { get; set; }

        public IList<DeliveryTimeDto> DeliveryTimeOptions { get; set; }
        public string DeliveryTime { get; set; }
        public AddressViewModel CurrentAddress
        {
            get { return _CurrentAddress; }
            set { this.RaiseAndSetIfChanged(ref _CurrentAddress, value); }
        }


        public override void Update()
        {
            base.Update();
            // Address loading runs on the main-thread scheduler. The first address is picked only
            // when none is set yet, so a user's choice survives later updates.
            Scheduler.Schedule(RxApp.MainThreadScheduler, async () =>
            {
                await AddressListViewModel.InitialiazeAsync();
                if (CurrentAddress == null)
                    CurrentAddress = AddressListViewModel.Addresses.FirstOrDefault();
            });
        }


        public void GetRelation(string id)
        {
            OnUpdate();
            _serviceRequest.GetItemRelations(id)
                .Subscribe((ResponseDto<ItemRelations> resp) =>
                {
                    InitModel(id, resp);
                }, OnError);
        }


        public void SelecteRelation(string id, string id2)
        {
            // The old chain under id is cleared before the new choice is stored, so no levels from
            // a previous pick stay behind. After that, the relations of the chosen item are loaded
            // as the next level.
            RecursiveRemoveSelectedRelation(id);
            if (SelectedRelations.ContainsKey(id))
                SelectedRelations[id] = id2;
            else
                SelectedRelations.Add(id, id2);

            GetRelation(id2);
        }


        /// <summary>
        /// Walks the chain of choices depth first, starting at id. For {A:B, B:C, C:""}, a call
        /// with A first reaches C, removes it and raises RemoveRelations(C), then does the same for
        /// B. Finally it sets A to "", so the top level stays but is unselected. Entries in
        /// Relations are left in place.
        /// </summary>
        void RecursiveRemoveSelectedRelation(string id, bool first = true)
        {
            if (!SelectedRelations.ContainsKey(id))
                return;

            RecursiveRemoveSelectedRelation(SelectedRelations[id], false);
            if (first)
            {
                SelectedRelations[id] = "";
                return;
            }
            else
            {
                SelectedRelations.Remove(id);
                RemoveRelations?.Invoke(id);
            }            
        }


        void InitModel(string id, ResponseDto<ItemRelations> resp)
        {
            Loading.Hide();
            if (Model == null)
                return;

            // An error text of "200" counts as success. Any other error ends the call without
            // recording relations.
            if (!string.IsNullOrEmpty(resp.error) && resp.error != "200")
            {
                OnUpdate(UpdateState.Update);
                if (Model != null)
                    return;
                OnError(new System.Exception(resp.error));
                return;
            }
            OnUpdate(UpdateState.Update);

            if (Relations.ContainsKey(id))
                Relations[id] = resp.data;
            else
                Relations.Add(id, resp.data);

            // Adding an empty choice makes the loaded level part of the chain before anything is
            // picked; an existing choice is not overwritten.
            if (!SelectedRelations.ContainsKey(id))
                SelectedRelations.Add(id, "");

            AddRelations?.Invoke(id, resp.data);
        }


        public void SendWithLogin(System.Action<EmergencyRequestResultViewModel> callBack)
        {
            var body = GetBody();
            StartWorkFlow(_service.InsertNewEstimate(body), Loading)
                     .Subscribe((ResponseDto<EmergencyResultDto> resp) =>
                     {
                         // Validity is judged by IsValid on the response. An invalid reply becomes
                         // an exception passed to OnError, and the callback is not called.
                         if (!resp.IsValid())
                         {
                             OnError(resp.CreateException());
                             return;
                         }

                         var m = new EmergencyRequestResultViewModel(resp.data);
                         callBack?.Invoke(m);
                     },
                       OnError);
        }

        /// <summary>
        /// Sends the body it is given instead of building one with GetBody; failures of the call
        /// itself go to OnError.
        /// </summary>
        public void SendWithoutLogin(EmergencyInsertBodyDto body, System.Action<EmergencyRequestResultViewModel> callBack)
        {
            OnUpdate();
            _service.InsertNewEstimateWithoutLogin(body)
                     .Subscribe((ResponseDto<EmergencyResultDto> resp) =>
                     {
                         // Replies that arrive while Model is null are dropped with no update and
                         // no callback.
                         if (Model == null)
                             return;

                         if (!string.IsNullOrEmpty(resp.error) && resp.error != "200")
                         {
                             OnUpdate(UpdateState.Update);
                             // A refused submission is raised through OnError and the callback is skipped.
                             OnError(new System.Exception(resp.error));
                             return;
                         }
                         OnUpdate(UpdateState.Update);

                         var m = new EmergencyRequestResultViewModel(resp.data);
                         callBack?.Invoke(m);
                     }, OnError);
        }

        public EmergencyInsertBodyDto GetBody()
        {
            // Missing parts fall back to defaults: no user gives an empty user_id, and no address
            // gives an address id of 0.
            var b = new EmergencyInsertBodyDto()
            {
                item_relations = FromatRelations(),
                quote_delivery_time_id = DeliveryTime,
                user_id = UserViewModel.User != null ? UserViewModel.User.user_id.ToString() : "",
                quote_note = Note,
                quote_images = ImgList,
                quote_user_address_id = CurrentAddress?.Id ?? 0,
            };

            return b;
        }

        string FromatRelations()
        {
            // Only levels with a chosen value are sent. With {A:B, C:""} the result is
            // [{"A":"B"}]. With two chosen levels it is [{"A":"B"},{"C":"D"}], because the
            // trailing comma is removed before the closing bracket. No choice at all gives an
            // empty string.
            var lstNotEmpty = SelectedRelations.Where(item => !string.IsNullOrEmpty(item.Value)).ToList();
            if (lstNotEmpty.Count == 0)
                return "";

            var str = new StringBuilder();
            str.Append("[");

            foreach (var item in lstNotEmpty)
            {
                str.Append("{\"").Append(item.Key).Append("\":\"").Append(item.Value).Append("\"},");
            }
            str.Remove(str.Length - 1, 1);
            str.Append("]");

            return str.ToString();
        }

    }



}
