/*
 * Edits one customer address. It loads an AddressModel into bindable properties, suggests zip,
 * city and province matches as the user types, and saves by inserting or updating through the
 * client service. Text typed into Query is throttled, trimmed and de-duplicated before it runs
 * Search, whose results replace the contents of Items. Picking a result through ItemSelected
 * copies its location fields onto the form. SaveCommand is enabled only when OnSave is set, Name,
 * Zip and Address are non-empty and the form differs from the last loaded model. Id chooses
 * between insert and update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using Dradetix.Core.Screens;
using ReactiveUI;
using Splat;

namespace Dradetix.Core.ViewModels.ClientAddress
{
    public class AddressViewModel : BaseAddressViewModel
    {
        /// <summary>
        /// Milliseconds without a change to Query before a search runs.
        /// </summary>
        public const int NetworkThrottle = 500;
        private string _query = string.Empty;

        /// <summary>
        /// Snapshot of the last loaded model; the save check compares the form against it.
        /// </summary>
        private AddressModel _currentModel;

        public AddressViewModel(AddressModel address)
        {
            Items = new List<AddressModel>();
            LoadFromModel(address);
            Search = ReactiveCommand.CreateFromObservable<string, IList<AddressModel>>(
                query =>
                {
                    // Queries under two characters return the shared empty list without a service
                    // call; e.g. "R" yields no items, while "Ro" calls GetRegionAsync.
                    if (query.Length < 2) return Observable.Return(EmptyList);

                    // A null response maps to the empty list, so Items is cleared rather than the
                    // command failing.
                    return _service.GetRegionAsync(query)
                        .Select(e => e?.Select(RegionDtoToAddresModel).ToList() ?? EmptyList);
                });
            // Items is refilled in place rather than reassigned, so anything holding the list
            // keeps the same instance.
            Search.Subscribe(items => { Items.Clear(); Items.AddRange(items); });
            // Subscribing to ThrownExceptions logs service errors to the console and keeps them
            // from reaching ReactiveUI's default exception handler.
            Search.ThrownExceptions.Subscribe(ex => { Console.WriteLine(ex); });


            var saveCanExecute = this.WhenAnyValue(
                vm => vm.Name,
                vm => vm.Zip,
                vm => vm.Address,
                vm => vm.OnSave,
                vm => vm.AddressType,
                vm => vm.City,
                vm => vm.Province,
                (name, zip, addressStr, onSave, addressType, city, province) =>
                {
                    // OnSave is invoked after every successful save, so saving stays disabled
                    // until a callback is set.
                    if (onSave == null) return false;
                    if (string.IsNullOrEmpty(name) ||
                        string.IsNullOrEmpty(zip) ||
                        string.IsNullOrEmpty(addressStr))
                        return false;

                    // City and Province are observed too, so changing only them re-evaluates
                    // this check.
                    if (AreTheSame(_currentModel)) return false;
                    return true;
                }
            );

            // A command built with CreateFromTask cannot run again while a save is in progress;
            // exceptions thrown by InsertAsync or UpdateAsync surface on the command rather than
            // at the caller.
            SaveCommand = ReactiveCommand.CreateFromTask(SaveAsync, saveCanExecute);
            WireCommand(SaveCommand);

            // Copies only the location fields from a suggestion; Name, Address and AddressType
            // keep what the user entered.
            ItemSelected = ReactiveCommand.Create<AddressModel, Unit>(
                itemSelected =>
                {
                    Zip = itemSelected.Cap;
                    City = itemSelected.City;
                    Province = itemSelected.Province;
                    // ZoneId raises no change notification and takes no part in GetModel or the
                    // save check.
                    ZoneId = itemSelected.ZoneId;
                    return Unit.Default;
                }
            );

            // Throttle waits 500 ms after the last change on the main-thread scheduler. Trimming
            // comes before DistinctUntilChanged, so " Rome" followed by "Rome " searches only
            // once, and blank text never triggers a search.
            this.WhenAnyValue(x => x.Query)
                .Throttle(TimeSpan.FromMilliseconds(NetworkThrottle), RxApp.MainThreadScheduler)
                .Select(x => x?.Trim())
                .DistinctUntilChanged()
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .InvokeCommand(this, vm => vm.Search);
        }

        #region Props
        public int Id { get; private set; }
        public int ClinetId { get; private set; }

        /// <summary>
        /// Shared by all instances; Search results are only copied out of it, so it is never
        /// modified.
        /// </summary>
        private static IList<AddressModel> EmptyList = new List<AddressModel>();
        private Action _OnSave;
        public Action OnSave
        {
            get => _OnSave;
            set => this.RaiseAndSetIfChanged(ref _OnSave, value);
        }

        /// <summary>
        /// An Id of zero or less means the address is not yet stored; e.g. a model built from a
        /// RegionDto keeps Id 0 and saves as an insert.
        /// </summary>
        public UpdateType UpdateType
        {
            get
            {
                if (Id > 0)
                    return UpdateType.Update;
                return UpdateType.Insert;
            }
        }

        public ReactiveCommand<Unit, Unit> SaveCommand { get; }

        public ReactiveCommand<AddressModel, Unit> ItemSelected { get; }

        public List<AddressModel> Items { get; }

        public string ZoneId { get; set; }

        AddressType _AddressType;
        public AddressType AddressType
        {
            get => _AddressType;
            set => this.RaiseAndSetIfChanged(ref _AddressType, value);
        }

        string _Name = "";
        public string Name
        {
            get => _Name;
            set => this.RaiseAndSetIfChanged(ref _Name, value);
        }

        string _Zip = "";
        public string Zip
        {
            get => _Zip;
            set => this.RaiseAndSetIfChanged(ref _Zip, value);
        }

        string _City = "";
        public string City
        {
            get => _City;
            set => this.RaiseAndSetIfChanged(ref _City, value);
        }

        string _Province = "";
        public string Province
        {
            get => _Province;
            set => this.RaiseAndSetIfChanged(ref _Province, value);
        }

        string _Address = "";
        public string Address
        {
            get => _Address;
            set => this.RaiseAndSetIfChanged(ref _Address, value);
        }

        string _Query = "";
        public string Query
        {
            get => _Query;
            set => this.RaiseAndSetIfChanged(ref _Query, value);
        }

        public ReactiveCommand<string, IList<AddressModel>> Search { get; protected set; }

        #endregion

        /// <summary>
        /// <seealso cref="BaseAddressViewModel.AddressModelToAddressDto(AddressModel)"/> 
        /// </summary>
        public AddressModel GetModel() =>
            new AddressModel()
            {
                Id = Id,
                ClientId = ClinetId,
                AddressType = AddressType,
                Name = Name,
                Cap = Zip,
                City = City,
                Province = Province,
                Address = Address
            };

        /// <summary>
        /// The raising setters fire change notifications, which re-run the save check. When the
        /// model has no name, Name falls back to address.ToString(), which then differs from the
        /// snapshot's empty Name, so saving can become possible without further edits.
        /// </summary>
        public void LoadFromModel(AddressModel address)
        {
            Id = address.Id;
            ClinetId = address.ClientId;
            AddressType = address.AddressType;
            Zip = address.Cap;
            City = address.City;
            Province = address.Province;
            Address = address.Address;
            Name = address.Name;
            if (string.IsNullOrEmpty(Name))
            {
                Name = address.ToString();
            }
            _currentModel = address;
        }

        /// <summary>
        /// An invalid response throws before OnSave or the toast run. Storing the returned id
        /// switches UpdateType to Update for the next save.
        /// </summary>
        async System.Threading.Tasks.Task InsertAsync()
        {
            var addresDto = AddressModelToInsertAddressDto(GetModel());
            var resp = await _service.InsertNewAddressAsync(addresDto).ToTask();
            if (!resp.IsValid())
                throw resp.CreateException();

            Id = resp.data.customer_address_id;
            OnSave.Invoke();
            ToastService.ShowMessage(TClient.AddressCreated);
        }

        async System.Threading.Tasks.Task UpdateAsync()
        {
            // The update DTO carries Id, so the server is told which record to change.
            var addresDto = AddressModelToAddressDto(GetModel());
            var resp = await _service.UpdateAddressAsync(addresDto).ToTask();
            if (!resp.IsValid())
                throw resp.CreateException();
            OnSave.Invoke();
            ToastService.ShowMessage(TClient.AddressUpdated);
        }

        /// <summary>
        /// Returns the chosen task unawaited, so its result and any exception flow straight back to
        /// SaveCommand.
        /// </summary>
        System.Threading.Tasks.Task SaveAsync()
        {
            if (UpdateType == UpdateType.Insert)
                return InsertAsync();
            return UpdateAsync();
        }

        /// <summary>
        /// Compares field by field with ordinal string equality and ignores Id, ClientId and
        /// ZoneId; a null model always counts as different.
        /// </summary>
        bool AreTheSame(AddressModel addressModel)
        {
            if (addressModel == null) return false;
            if (addressModel.Address != Address) return false;
            if (addressModel.Name != Name) return false;
            if (addressModel.Cap != Zip) return false;
            if (addressModel.Province != Province) return false;
            if (addressModel.City != City) return false;
            if (addressModel.AddressType != AddressType) return false;
            return true;
        }
    }
}
