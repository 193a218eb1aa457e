/*
 * Drives the chained picklists of a service request. Each chosen item id is looked up with the
 * request service; its ItemRelations are stored in Relations and announced through AddRelations.
 * SelectedRelations maps each parent id to its chosen child id, with "" meaning no choice yet.
 * Choosing a new value at one level first removes every deeper selection, raising RemoveRelations
 * for each, and then fetches the relations of the new value. Update loads the user's addresses and
 * picks a default CurrentAddress, and Send posts the selections, note, delivery time, images and
 * address as a new estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Dradetix.Core;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Core.ViewModels.ClientAddress;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using ReactiveUI;
using Splat;

namespace HouseProject.Core.ViewModels.ServiceRequest
{
    public class ServiceRequestPicklistsViewModel : BaseViewModel
    {
        private readonly IRequestService _service;

        public Dictionary<string, ItemRelations> Relations { get; set; } = new Dictionary<string, ItemRelations>();
        public Dictionary<string, string> SelectedRelations { get; set; } = new Dictionary<string, string>();

        public bool FirstInit { get; set; } = true;

        /// <summary>
        /// The address list is created for UserId and registered as a child view model through
        /// AddViewModel.
        /// </summary>
        public ServiceRequestPicklistsViewModel(ServiceRequestItemViewModel _model,
            IList<DeliveryTimeDto> timeList)
        {
            Model = _model;
            DeliveryTimeOptions = timeList;
            _service = Locator.Current.GetService<IRequestService>();
            AddressListViewModel = new AddressListViewModel(UserId);
            AddViewModel(AddressListViewModel);
        }

        public AddressListViewModel AddressListViewModel { get; }

        private AddressViewModel _CurrentAddress;

        public AddressViewModel CurrentAddress
        {
            get => _CurrentAddress;
            set => this.RaiseAndSetIfChanged(ref _CurrentAddress, value);
        }

        public event Action<string, ItemRelations> AddRelations;
        public event Action<string> RemoveRelations;

        public ServiceRequestItemViewModel Model { get; set; }
        public string Note { get; set; }
        public IList<DeliveryTimeDto> DeliveryTimeOptions { get; set; }
        public string DeliveryTime { get; set; }

        public override void Update()
        {
            base.Update();
            // The address load runs on the main thread scheduler. An address that is already
            // chosen is kept; otherwise the first address is taken, or null if the list is empty.
            RxApp.MainThreadScheduler.Schedule(async () =>
            {
                await AddressListViewModel.InitialiazeAsync();
                if (CurrentAddress == null)
                    CurrentAddress = AddressListViewModel.Addresses.FirstOrDefault();
            });
        }

        /// <summary>
        /// Loading is hidden when the response reaches InitModel; a service error goes to OnError.
        /// </summary>
        public void GetRelation(string id)
        {
            OnUpdate(UpdateState.Started);
            _service.GetItemRelations(id)
                .Subscribe(resp => { InitModel(id, resp); }, OnError);
        }

        /// <summary>
        /// Take SelectedRelations {A:B, B:C, C:""}. Choosing X under A removes C and then B,
        /// raising RemoveRelations for each, sets A to X and requests X's relations. When they
        /// arrive, X is added with "". Relations still keeps its entries for B and C.
        /// </summary>
        public void SelecteRelation(string id, string id2)
        {
            RecursiveRemoveSelectedRelation(id);

            if (SelectedRelations.ContainsKey(id))
                SelectedRelations[id] = id2;
            else
                SelectedRelations.Add(id, id2);

            GetRelation(id2);
        }

        /// <summary>
        /// Walks the chain depth first, starting from the chosen child. Deeper keys are removed
        /// from SelectedRelations with a RemoveRelations event, while the starting key is only
        /// reset to "" so its level stays in the chain. The walk stops at the first value that is
        /// not a key, such as "".
        /// </summary>
        private void RecursiveRemoveSelectedRelation(string id, bool first = true)
        {
            if (!SelectedRelations.ContainsKey(id)) return;

            RecursiveRemoveSelectedRelation(SelectedRelations[id], false);
            if (first)
            {
                SelectedRelations[id] = ""; //only the last option clean
            }
            else
            {
                SelectedRelations.Remove(id);
                RemoveRelations?.Invoke(id);
            }
        }

        private void InitModel(string id, ResponseDto<ItemRelations> resp)
        {
            Loading.Hide();
            if (id == null) return;
            if (Model == null) return;
            if (resp == null) return;
            // Model was checked above and is non-null, so an error other than "200" only ends the
            // update. It returns without storing relations or raising AddRelations.
            if (!string.IsNullOrEmpty(resp.error) && resp.error != "200")
            {
                OnUpdate(UpdateState.Success);
                if (Model != null) return;
                OnError(new Exception(resp.error));
                return;
            }

            OnUpdate(UpdateState.Success);

            // Fetching the same id again replaces its relations. An existing selection for that id
            // is kept, because "" is added only when the key is new.
            if (Relations.ContainsKey(id))
                Relations[id] = resp.data;
            else
                Relations.Add(id, resp.data);

            if (!SelectedRelations.ContainsKey(id))
                SelectedRelations.Add(id, "");
        
            AddRelations?.Invoke(id, resp.data);

        }

        public void Send(IList<string> imgList, Action<ServiceRequestResultViewModel> callBack)
        {
            OnUpdate(UpdateState.Started);
            // quote_user_address_id falls back to 0 when no address is chosen.
            var i = new EstimateInsertDto()
            {
                item_relations = FormatRelations(),
                quote_delivery_time_id = DeliveryTime,
                user_id = UserViewModel.User.user_id.ToString(),
                quote_images = imgList,
                quote_note = Note,
                quote_user_address_id = CurrentAddress?.Id ?? 0
            };
            _service.InsertNewEstimate(i)
                .Subscribe(resp =>
                {
                    // Results that arrive after Model has been cleared are dropped, and the
                    // callback runs only for a valid response.
                    if (Model == null) return;
                    if (!resp.IsValid())
                    {
                        OnError(resp.CreateException());
                        OnUpdate(UpdateState.Error);
                        return;
                    }

                    OnUpdate(UpdateState.Success);

                    var model = new ServiceRequestResultViewModel(resp.data);

                    callBack?.Invoke(model);

                }, err => { OnError(new AppException(err)); });
        }

        /// <summary>
        /// Builds an array string with one single-pair object for each non-empty selection, in
        /// dictionary enumeration order; for example, {A:"X", B:""} gives [{"A":"X"}]. An empty
        /// dictionary gives "". When every selection is empty the result is "[]", because the last
        /// character is then "[" rather than a comma.
        /// </summary>
        private string FormatRelations()
        {
            if (SelectedRelations.Count == 0)
                return "";
            var sb = new System.Text.StringBuilder();

            sb.Append("[");


            foreach (var r in SelectedRelations)
            {
                if (!string.IsNullOrEmpty(r.Value))
                    sb.Append("{\"").Append(r.Key).Append("\":\"").Append(r.Value).Append("\"},");
            }

            if (sb[sb.Length - 1] == ',')
                sb.Remove(sb.Length - 1, 1);

            sb.Append("]");
            return sb.ToString();
        }
    }
}
