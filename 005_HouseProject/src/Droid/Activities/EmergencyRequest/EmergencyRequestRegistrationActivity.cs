/*
 * Collects name, address, postal code, city and mobile so an emergency request can be sent without
 * logging in, using the static ViewModel shared in type with the picklist activity. When Register
 * is pressed, the required fields are validated, the request body from ViewModel.GetBody is filled
 * with the user's data, and SendWithoutLogin is called, which shows the result dialog in its
 * callback. ViewModel must be assigned before Register is pressed, because Send reads it.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using HouseProject.Core;
using HouseProject.Core.Dto;
using HouseProject.Core.ViewModels.EmergencyRequest;
using HouseProject.Droid.Views;
using Rx.Extensions;

namespace HouseProject.Droid.Activities.EmergencyRequest
{
    using Screens = HouseProject.Core.Screens;
    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class EmergencyRequestRegistrationActivity : BaseMenuActivity
    {
        public static EmergencyRequestPickListModel ViewModel { get; set; }

        [InjectView(Resource.Id.emergency_picklist_user)]
        private TextView SubTitle { get; set; }

        [InjectView(Resource.Id.registration_name)]
        private CustomEditText NameEdit { get; set; }

        [InjectView(Resource.Id.registration_address)]
        private CustomEditText AddressEdit { get; set; }

        [InjectView(Resource.Id.registration_postal_code)]
        private CustomEditText PostalCodeEdit { get; set; }

        [InjectView(Resource.Id.registration_city)]
        private CustomEditText CityEdit { get; set; }

        [InjectView(Resource.Id.registration_phone)]
        private CustomEditText MobileEdit { get; set; }

        [InjectView(Resource.Id.registration_register)]
        private Button RegisterBtn { get; set; }

        /// <summary>
        /// Pairs each required field with the toast message shown when it is invalid; the mobile
        /// field is not listed, so it is optional.
        /// </summary>
        private readonly IDictionary<CustomEditText, string> _requiredMap = new Dictionary<CustomEditText, string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CustomViewRegisterEmergency);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            Title = Screens.TServiceRequest.Emergency.Title;
            SubTitle.Text = Screens.TServiceRequest.Emergency.SubTitle;

            NameEdit.Hint = Screens.TUser.Name;
            // A field is valid when its text is non-empty; text made only of spaces still passes.
            NameEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(NameEdit, Screens.TUser.UsernameRequired);

            AddressEdit.Hint = Screens.TUser.Address;
            AddressEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(AddressEdit, Screens.TUser.AddressRequired);

            PostalCodeEdit.Hint = Screens.TUser.PostalCode;
            PostalCodeEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(PostalCodeEdit, Screens.TUser.PostalCodeRequired);

            CityEdit.Hint = Screens.TUser.City;
            CityEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(CityEdit, Screens.TUser.CityRequired);

            MobileEdit.Hint = Screens.TUser.Mobile;
            // Mobile only switches the keyboard to a phone pad; it has no validity callback and no
            // required-map entry.
            MobileEdit.KeyboardType = KeyboardType.Phone;

            RegisterBtn.Text = Screens.TUser.Register;
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            RegisterBtn.WhenClick(Send).DisposeWith(SubscriptionDisposables);
        }

        private void Send()
        {
            var body = ViewModel.GetBody();
            // TryGetUser fills the body's user fields in place; when it returns false, nothing is
            // sent.
            if (!TryGetUser(ref body)) return;
            ViewModel.SendWithoutLogin(body, obj => { ShowEmergencyResultDialog(); });
        }

        private bool TryGetUser(ref EmergencyInsertBodyDto body)
        {
            foreach (var view in _requiredMap)
            {
                // Stops at the first invalid field it finds, moves focus to it and shows that
                // field's message.
                if (!view.Key.IsValid)
                {
                    view.Key.RequestFocus();
                    ShowToast(view.Value, ToastLength.Short);
                    return false;
                }
            }

            // Fields are copied only after every required field has passed, and the mobile number
            // is copied even when it is empty.
            body.user_name = NameEdit.Text;
            body.user_address = AddressEdit.Text;
            body.user_cap = PostalCodeEdit.Text;
            body.user_city = CityEdit.Text;
            body.user_mobile = MobileEdit.Text;
            return true;
        }
    }
}
