/*
 * Dialog fragment for editing one client address. Type, name and street are two-way bound to an
 * AddressViewModel. Postal code, city and province are read-only views that follow the view model
 * and change when the user picks a suggestion from the search box. Save checks the required fields
 * first, then runs the view model's SaveCommand; the view model calls back OnClick_Save, which
 * emits on OnSave and dismisses. Dismiss, whether from Cancel or after saving, completes OnSave,
 * so subscribers see at most one value and then completion.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels.ClientAddress;
using Dradetix.Droid.Common.Fragments;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core;
using HouseProject.Core.Screens;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Droid.App;
using Rx.Extensions;
using Dradetix.Core.Models;

namespace HouseProject.Droid.Fragments
{
    public class DialogAddress : BaseFragmentDialog<AddressViewModel>
    {

        /// <summary>
        /// Bridges the type text box to the view model's enum: the getter parses whatever text is
        /// in TypeEdit, and the setter writes the translated name. The setter raises
        /// PropertyChanged because ReactiveUI bindings can only observe this plain property through
        /// that notification.
        /// </summary>
        private AddressType AddressType
        {
            get { return TypeEdit.Text.ToAddressType(); }
            set
            {
                TypeEdit.Text = value.GetTranslation();
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Maps each required field to the toast text shown when it is empty; filled in
        /// SetupUserInterface and read by Save.
        /// </summary>
        private readonly IDictionary<CustomEditText, string> _requiredMap = new Dictionary<CustomEditText, string>();
        /// <summary>
        /// Backing subject for OnSave: it gets OnNext after a save and OnCompleted on every
        /// Dismiss.
        /// </summary>
        private readonly Subject<Unit> _onSave = new Subject<Unit>();
        /// <summary>
        /// Wires the view model's save callback to OnClick_Save, so closing after a save is driven
        /// by the view model, not by the Save button directly.
        /// </summary>
        public DialogAddress(AddressModel addressModel)
        {
            ViewModel = new AddressViewModel(addressModel)
            {
                OnSave = OnClick_Save
            };
        }

        public override int ContentId => Resource.Layout.dialog_address;

        public IObservable<Unit> OnSave => _onSave.AsObservable();

        [InjectView(Resource.Id.tv_title)] TextView TitleText { get; set; }
        [InjectView(Resource.Id.et_type)] CustomEditText TypeEdit { get; set; }
        [InjectView(Resource.Id.et_name)] CustomEditText NameEdit { get; set; }
        [InjectView(Resource.Id.autoCompleteTextView)] BAutoCompleteTextView SearchEdit { get; set; }
        [InjectView(Resource.Id.et_postalCode)] CustomEditText PostalCodeEdit { get; set; }
        [InjectView(Resource.Id.et_city)] CustomEditText CityEdit { get; set; }
        [InjectView(Resource.Id.autoCompleteTextView_Province)] CustomEditText ProvinceEdit { get; set; }
        [InjectView(Resource.Id.et_address)] CustomEditText AddressEdit { get; set; }
        [InjectView(Resource.Id.btn_cancel)] Button CancelBtn { get; set; }
        [InjectView(Resource.Id.btn_save)] Button SaveBtn { get; set; }
        public override void SetupUserInterface()
        {
            base.SetupUserInterface();

            TitleText.Text = TUser.BtnAddress.ToUpper();
            TypeEdit.Hint = TUser.Type;
            TypeEdit.DropDown(Constants.TypeAddress);
            NameEdit.Hint = TUser.NameAddress;
            SearchEdit.Hint = TUser.SearchAddress;

            var adapter = new global::HouseProject.Droid.Adapters.AddressAdapter();
            SearchEdit.Adapter = adapter;
            SearchEdit.ThorttleDelay = 500;

            PostalCodeEdit.Hint = $"{TUser.PostalCode} *";
            // Postal code, city and province cannot be typed. They are marked required with an
            // asterisk and accept any non-empty text.
            PostalCodeEdit.SetEnabled = false;
            PostalCodeEdit.IsValidCallback = (arg) => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(PostalCodeEdit, TUser.PostalCodeRequired);
            CityEdit.Hint = $"{TUser.City} *";
            CityEdit.SetEnabled = false;
            CityEdit.IsValidCallback = (arg) => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(CityEdit, TUser.CityRequired);
            ProvinceEdit.Hint = $"{TUser.Province} *";
            ProvinceEdit.SetEnabled = false;
            ProvinceEdit.IsValidCallback = (arg) => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(ProvinceEdit, TUser.ProvinceRequired);
            AddressEdit.Hint = TUser.Address;

            SaveBtn.Text = TUser.BtnSave;
            CancelBtn.Text = TUser.BtnCancel;
        }

        public override void SetupReactiveSubscriptions(CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);
            // Type, name and street flow both ways; zip, city and province flow only from the view
            // model to the views.
            this.Bind(ViewModel, vm => vm.AddressType, v => v.AddressType).DisposeWith(disp);
            this.Bind(ViewModel, vm => vm.Name, v => v.NameEdit.Text).DisposeWith(disp);
            this.Bind(ViewModel, vm => vm.Address, v => v.AddressEdit.Text).DisposeWith(disp);
            this.OneWayBind(ViewModel, vm => vm.Zip, v => v.PostalCodeEdit.Text).DisposeWith(disp);
            this.OneWayBind(ViewModel, vm => vm.City, v => v.CityEdit.Text).DisposeWith(disp);
            this.OneWayBind(ViewModel, vm => vm.Province, v => v.ProvinceEdit.Text).DisposeWith(disp);
            // Typing in the type box re-announces AddressType, so the binding reads the new parsed
            // value into the view model.
            TypeEdit.EditText.WhenTextChanged(OnTypeTextChanged).DisposeWith(disp);
            // A tapped suggestion is looked up by its position in the adapter and then turned into
            // address fields.
            SearchEdit.ItemClick.Select(GetItemAtSearch).Subscribe(OnClickItem_SearchAddress).DisposeWith(disp);
            SaveBtn.WhenClick(Save).DisposeWith(disp);
            // Cancel dismisses without saving, which still completes OnSave.
            CancelBtn.WhenClick(Dismiss).DisposeWith(disp);
        }

        /// <summary>
        /// The first empty required field is told; otherwise the view model saves, when its own rule allows.
        /// </summary>
        private void Save()
        {
            // Stops at the first invalid field, shows its message and does not run the command;
            // with all three filled, the command runs.
            foreach (var map in _requiredMap)
            {
                if (!map.Key.IsValid)
                {
                    ShowToast(map.Value);
                    return;
                }
            }

            Observable.Return(Unit.Default).InvokeCommand(ViewModel.SaveCommand);
        }

        private void OnTypeTextChanged(string text)
        {
            // Raising the change lets the two-way binding pull the parsed type from the text box;
            // without it, typed changes would not reach the view model.
            this.RaisePropertyChanged(nameof(AddressType));
        }

        private RegionDto GetItemAtSearch(AdapterView.ItemClickEventArgs e)
        {
            // The adapter must be the AddressAdapter set in SetupUserInterface; the click position
            // indexes its current items.
            return (SearchEdit.Adapter as AddressAdapter)[e.Position];
        }

        public override void Dismiss()
        {
            base.Dismiss();
            // Completing after base.Dismiss ends every OnSave subscription when the dialog closes,
            // however it was closed.
            _onSave.OnCompleted();
        }

        private void OnClickItem_SearchAddress(RegionDto item)
        {
            // Shows the chosen suggestion's text, then sends the converted model to the view
            // model's ItemSelected command. The postal code, city and province views change only
            // when the view model's properties do.
            SearchEdit.Text = item.ToString();
            var model = BaseAddressViewModel.RegionDtoToAddresModel(item);
            Observable.Return(model)
                .InvokeCommand(ViewModel.ItemSelected);
        }

        private void OnClick_Save()
        {
            // Emits before Dismiss, because Dismiss completes the subject and any later OnNext
            // would not reach subscribers.
            _onSave.OnNext(Unit.Default);
            Dismiss();
        }
    }
}
