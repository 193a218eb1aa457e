/*
 * Collects a new user's registration details on an Android screen, checks them, and sends them to
 * the user view model as either a plain or a Facebook-linked registration. OnCreate reads the
 * register type and any prefilled user from the intent. SetupUserInterface then labels the fields,
 * records the required ones in _requiredMap, sets up the password fields for the type, and copies
 * in the prefilled values through BindViewModel. Reactive subscriptions wire the register button,
 * the birthday picker, the privacy and terms links and the address search. On success the activity
 * hands the entered email and password back to its caller and finishes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android;
using Android.Views;
using Android.Widget;
using Dradetix.Core;
using Dradetix.Core.Dto;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Extensions;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Utils;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels;
using HouseProject.Droid.Adapters;
using HouseProject.Droid.Views;
using Rx.Extensions;
using Refit;

namespace HouseProject.Droid.Activities.User
{
    [Android.App.ActivityAttribute(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = Android.Views.SoftInput.AdjustResize)]
    public class RegisterActivity : BaseBackActivity
    {
        /// <summary>
        /// Intent keys. The first two are read in OnCreate. The third carries the UserModel that
        /// SetResultInternal returns and that GetUser reads back.
        /// </summary>
        public const string RegisterTypeIntent = "register_type";
        public const string UserIntent = "user";
        public const string UserModelExtra = "user_model";

        /// <summary>
        /// Built with a null argument. Both registration calls go through this one instance.
        /// </summary>
        private UserViewModel ViewModel { get; } = new UserViewModel(null);

        [InjectView(Resource.Id.nameEdit2)] CustomEditText NameEdit { get; set; }

        [InjectView(Resource.Id.registerAddressEdit)] CustomEditText AddressEdit { get; set; }

        [InjectView(Resource.Id.searchEdit)] BAutoCompleteTextView SearchEdit { get; set; }

        [InjectView(Resource.Id.registerPostalEdit)] CustomEditText PostalCodeEdit { get; set; }

        [InjectView(Resource.Id.registerCityEdit)] CustomEditText CityEdit { get; set; }

        [InjectView(Resource.Id.registerBliEdit)] CustomEditText ProvinceEdit { get; set; }

        [InjectView(Resource.Id.registerMobileEdit)] CustomEditText MobileEdit { get; set; }

        [InjectView(Resource.Id.registerPhoneEdit)] CustomEditText FixPhoneEdit { get; set; }

        [InjectView(Resource.Id.birthdayEdit)] CustomEditText BirthdayEdit { get; set; }

        [InjectView(Resource.Id.emailEdit)] CustomEditText EmailEdit { get; set; }

        [InjectView(Resource.Id.txtWarningPortal)] TextView WarningHintText { get; set; }

        [InjectView(Resource.Id.passwordEdit)] CustomEditText PasswordEdit { get; set; }

        [InjectView(Resource.Id.passwordConfirmEdit)] CustomEditText PasswordConfirmEdit { get; set; }

        [InjectView(Resource.Id.privacyCheckBox)] CheckBox PrivacyCheckbox { get; set; }

        [InjectView(Resource.Id.termCheckBox)] CheckBox TermCheckbox { get; set; }

        [InjectView(Resource.Id.newsCheckBox)] CheckBox NewsCheckbox { get; set; }

        [InjectView(Resource.Id.promoCheckBox)] CheckBox PromoCheckbox { get; set; }

        [InjectView(Resource.Id.minAgeCheckBox)] CheckBox MinAgeCheckbox { get; set; }

        [InjectView(Resource.Id.textViewConfirm)] TextView TxtPrivacy { get; set; }

        [InjectView(Resource.Id.textViewTerms)] TextView TxtTerms { get; set; }

        [InjectView(Resource.Id.registerBtn2)] Button RegisterBtn { get; set; }

        [InjectView(Resource.Id.genderHintText)] TextView GenderHintText { get; set; }

        [InjectView(Resource.Id.radioFemale)] RadioButton FemaleRadioBtn { get; set; }

        [InjectView(Resource.Id.radioMale)] RadioButton MaleRadioBtn { get; set; }

        /// <summary>
        /// Maps each required field to the toast text shown when its IsValidCallback fails. It is
        /// filled during SetupUserInterface and read by TryGetUser. Dictionary.Add throws on a
        /// duplicate key, so running SetupUserInterface twice on the same instance would throw.
        /// </summary>
        private readonly IDictionary<CustomEditText, string> _requiredMap = new Dictionary<CustomEditText, string>();

        /// <summary>
        /// Holds the zone_id of the last address suggestion the user picked.
        /// </summary>
        private string IdAddress { get; set; }

        public RegisterType RegisterType { get; private set; }

        public RegisterUserDto User { get; private set; }

        /// <summary>
        /// Callers use this on the result intent to get back the email and password that
        /// SetResultInternal stored.
        /// </summary>
        public static UserModel GetUser(Android.Content.Intent intent)
        {
            return intent.GetData<UserModel>(UserModelExtra);
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // If the extra is missing, the value 0 is cast to RegisterType.
            RegisterType = (RegisterType)Intent.GetIntExtra(RegisterTypeIntent, 0);
            // If no user was passed, an empty FacebookRegisterDto is used instead. BindViewModel
            // then always has an object to read, and the Facebook cast in TryGetUser gets a
            // FacebookRegisterDto.
            User = Intent.GetData(UserIntent, new FacebookRegisterDto());

            SetContentView(Resource.Layout.Activity_Register);
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();

            // Richeste uses the service-request title; every other type uses the registration
            // title.
            Title = RegisterType == RegisterType.Richeste ? TServiceRequest.Title : TUser.RegistrationTitle;

            NameEdit.Hint = $"{TUser.Name} *";
            // For each required field, "valid" only means non-empty. Format checks come later in
            // TryGetUser.
            NameEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(NameEdit, TUser.UsernameRequired);

            SearchEdit.Hint = TUser.SearchAddress;

            AddressEdit.Hint = $"{TUser.Address} *";
            AddressEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(AddressEdit, TUser.AddressRequired);

            PostalCodeEdit.Hint = $"{TUser.PostalCode} *";
            // Postal code, city and province are disabled here. OnClickItem_SearchAddress fills
            // them from the chosen address suggestion.
            PostalCodeEdit.SetEnabled = false;
            PostalCodeEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(PostalCodeEdit, TUser.PostalCodeRequired);

            CityEdit.Hint = $"{TUser.City} *";
            CityEdit.SetEnabled = false;
            CityEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(CityEdit, TUser.CityRequired);

            ProvinceEdit.Hint = $"{TUser.Province} *";
            ProvinceEdit.SetEnabled = false;
            ProvinceEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(ProvinceEdit, TUser.ProvinceRequired);

            MobileEdit.Hint = $"{TUser.Mobile} *";
            MobileEdit.KeyboardType = KeyboardType.Phone;
            MobileEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(MobileEdit, TUser.MobileRequired);

            // The fixed phone is optional: it never enters _requiredMap, so its callback only
            // matters in TryGetUser when the field has text.
            FixPhoneEdit.Hint = TUser.FixPhone;
            FixPhoneEdit.KeyboardType = KeyboardType.Phone;
            FixPhoneEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);

            // Adds the password and confirmation fields to _requiredMap for App and Richeste, and
            // hides the password field for Facebook.
            HandleRegisterType();

            BirthdayEdit.Hint = TUser.Birthday;
            BirthdayEdit.KeyboardType = KeyboardType.Text;
            BirthdayEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);

            GenderHintText.Text = TUser.Gender;
            FemaleRadioBtn.Text = TUser.GenderFemale;
            MaleRadioBtn.Text = TUser.GenderMale;

            EmailEdit.Hint = $"{TUser.Email} *";
            EmailEdit.EditText.Hint = TUser.EmailHint;
            EmailEdit.KeyboardType = KeyboardType.Email;
            EmailEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(EmailEdit, TUser.EmailRequired);

            RegisterBtn.Text = TUser.Register;
            TxtPrivacy.Text = TUser.BtnPrivacy;
            TxtTerms.Text = TUser.BtnTerms;

            TxtPrivacy.SetUnderline();
            TxtTerms.SetUnderline();

            var adapter = new AddressAdapter();
            SearchEdit.Adapter = adapter;
            // Suggestions come from AddressAdapter, with a throttle delay of 500 on the typed
            // search text.
            SearchEdit.ThorttleDelay = 500;

            WarningHintText.Text = TUser.Warning;
            PrivacyCheckbox.Text = TUser.Privacy;
            TermCheckbox.Text = TUser.Term;
            PromoCheckbox.Text = TUser.Promo;
            MinAgeCheckbox.Text = TUser.MinAge;
            NewsCheckbox.Text = TUser.Newsletter;

            // Runs last, so the prefilled values are written into fields that are already set up.
            BindViewModel();
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // For a Facebook user these values come from the incoming DTO. With no extra they are
            // the empty defaults of a new FacebookRegisterDto. Gender is not restored here.
            var user = User;
            NameEdit.Text = user.user_name;
            AddressEdit.Text = user.user_address;
            PostalCodeEdit.Text = user.user_cap;
            CityEdit.Text = user.user_city;
            ProvinceEdit.Text = user.user_province;
            MobileEdit.Text = user.user_mobile;
            FixPhoneEdit.Text = user.user_fixed_phone;
            EmailEdit.Text = user.user_email;
            BirthdayEdit.Text = user.user_birthdate;
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();

            RegisterBtn.WhenClick(RegisterUser)
                       .DisposeWith(SubscriptionDisposables);

            BirthdayEdit.WhenClick(OnClick_Birthday)
                        .DisposeWith(SubscriptionDisposables);

            TxtPrivacy.WhenClick(OnClick_Privacy)
                      .DisposeWith(SubscriptionDisposables);

            TxtTerms.WhenClick(OnClick_Terms)
                    .DisposeWith(SubscriptionDisposables);

            // ItemClick gives only a position, so it is mapped to the RegionDto at that position
            // in the adapter before OnClickItem_SearchAddress runs.
            SearchEdit.ItemClick.Select(e => (SearchEdit.Adapter as AddressAdapter)[e.Position])
                      .Subscribe(OnClickItem_SearchAddress)
                      .DisposeWith(SubscriptionDisposables);
        }

        /// <summary>
        /// Only an Ok result carries data: a UserModel with the typed email and password. Any other
        /// result sets just the code. Both paths finish the activity.
        /// </summary>
        private void SetResultInternal(Android.App.Result result)
        {
            if (result == Android.App.Result.Ok)
            {
                var intent = new Android.Content.Intent();
                intent.SetData(UserModelExtra, new UserModel { Email = EmailEdit.Text, Password = PasswordEdit.Text });

                SetResult(result, intent);
            }
            else
            {
                SetResult(result);
            }

            Finish();
        }

        /// <summary>
        /// Maps the radio buttons to "male" or "female", and to an empty string when neither is
        /// checked. Male is checked first. The setter ignores any other value and leaves the
        /// buttons as they are.
        /// </summary>
        private string Gender
        {
            get
            {
                if (MaleRadioBtn.Checked)
                    return "male";
                if (FemaleRadioBtn.Checked)
                    return "female";

                return "";
            }
            set
            {
                switch (value)
                {
                    case "male":
                        MaleRadioBtn.Checked = true;
                        break;
                    case "female":
                        FemaleRadioBtn.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// App and Richeste get a required password and confirmation, each with its own
        /// missing-value message. Facebook hides the password field's parent view and shows the
        /// privacy checkbox. Any other type changes nothing.
        /// </summary>
        private void HandleRegisterType()
        {
            switch (RegisterType)
            {
                case RegisterType.App:
                case RegisterType.Richeste:
                    PasswordEdit.Hint = TUser.Pass + " *";
                    PasswordEdit.KeyboardType = KeyboardType.Password;
                    PasswordEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
                    _requiredMap.Add(PasswordEdit, TUser.PassRequired);

                    PasswordConfirmEdit.Hint = TUser.ConfirmPass + " *";
                    PasswordConfirmEdit.KeyboardType = KeyboardType.Password;
                    PasswordConfirmEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
                    _requiredMap.Add(PasswordConfirmEdit, TUser.PassConfirmRequired);
                    break;
                case RegisterType.Facebook:
                    (PasswordEdit.Parent as View).Visibility = ViewStates.Gone;
                    PrivacyCheckbox.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// Hides the keyboard, then lets TryGetUser validate the input and build the DTO before
        /// calling the view model. The callback only toasts and returns Ok when the call succeeded;
        /// an unsuccessful result does nothing here, and errors go to OnError.
        /// </summary>
        private void RegisterUser()
        {
            InputUtils.HideKeyboard(this, CurrentFocus);

            if (!TryGetUser(out RegisterUserDto user))
                return;

            Action<bool> callback = (succefull) =>
            {
                if (!succefull)
                    return;

                ShowToast(TUser.UserCreated);
                SetResultInternal(Android.App.Result.Ok);
            };

            // Facebook takes the Facebook path, which casts user to FacebookRegisterDto. App and
            // Richeste both register with the RegisterUserDto built by TryGetUser.
            if (RegisterType != RegisterType.Facebook) ViewModel.RegisterUser(user, callback, OnError);
            else ViewModel.RegisterWithFacebook(user as FacebookRegisterDto, callback, OnError);
        }

        /// <summary>
        /// For an ApiException, the error is marked handled and the response body is read as a
        /// ResponseDto, whose message is shown as a long toast. Any other exception passes through
        /// unchanged. The base handler runs in both cases.
        /// </summary>
        protected override void OnError(AppException ex)
        {
            if (ex.Exception is ApiException apiException)
            {
                ex.HasHandle = true;

                var error = apiException.GetContentAs<ResponseDto>();
                ShowToast(error.message, ToastLength.Long);
            }

            base.OnError(ex);
        }

        /// <summary>
        /// Checks run in this order: consent boxes, required fields, phones, email, password,
        /// confirmation, birth date. Each failure shows a toast and returns false with user still
        /// null; only when every check passes is user built.
        /// </summary>
        private bool TryGetUser(out RegisterUserDto user)
        {
            user = null;

            // Privacy, terms and minimum age must all be checked. Newsletter and promotions are
            // optional.
            if (!(PrivacyCheckbox.Checked && TermCheckbox.Checked && MinAgeCheckbox.Checked))
            {
                ShowToast(TUser.PrivacyRequired);
                return false;
            }

            foreach (var keyValue in _requiredMap)
            {
                if (!keyValue.Key.IsValid)
                {
                    keyValue.Key.RequestFocus();
                    ShowToast(keyValue.Value);
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(MobileEdit.Text) && !MobileEdit.IsValid ||
                !string.IsNullOrEmpty(FixPhoneEdit.Text) && !FixPhoneEdit.IsValid)
            {
                ShowToast(TUser.InvalidPhone);
                return false;
            }

            // The mobile number is required, so its format is always checked. The fixed phone
            // below is checked only when it has text.
            if (!MobileEdit.Text.IsValidMobile())
            {
                ShowToast(TUser.InvalidMobile, ToastLength.Long);
                return false;
            }

            if (!string.IsNullOrEmpty(FixPhoneEdit.Text) && !FixPhoneEdit.Text.IsValidFixPhone())
            {
                ShowToast(TUser.InvalidFixPhone, ToastLength.Long);
                return false;
            }

            if (!EmailEdit.Text.IsValidEmail())
            {
                EmailEdit.RequestFocus();
                ShowToast(TGeneral.EmailInvalid);
                return false;
            }

            // Password strength is checked for every type except Facebook.
            if (RegisterType != RegisterType.Facebook && !PasswordEdit.Text.IsValidPassword())
            {
                ShowToast(TUser.InvalidPass, ToastLength.Long);
                return false;
            }

            // Compares the text of the password and confirmation fields for every register type.
            if (!PasswordEdit.Text.Equals(PasswordConfirmEdit.Text))
            {
                ShowToast(TUser.PassDidntMatch);
                return false;
            }

            var birthdate = BirthdayEdit.Text;

            // The age check runs only when a birth date was entered. It parses the text as
            // dd/MM/yyyy, the same format the birthday picker writes.
            if (!string.IsNullOrEmpty(birthdate) && birthdate.ToDate("dd/MM/yyyy").GetAge() < 18)
            {
                ShowToast(TUser.ErrorBirthdate);
                return false;
            }

            // App and Richeste build the same DTO. Facebook keeps the id and token from the incoming
            // user and sends no birth date or gender.
            switch (RegisterType)
            {
                case RegisterType.App:
                case RegisterType.Richeste:
                    // Checkbox states become 1 (checked) or 0 (unchecked) through Convert.ToInt32.
                    user = new RegisterUserDto
                    {
                        user_name = NameEdit.Text,
                        user_address = AddressEdit.Text,
                        user_cap = PostalCodeEdit.Text,
                        user_city = CityEdit.Text,
                        user_province = ProvinceEdit.Text,
                        user_mobile = MobileEdit.Text,
                        user_fixed_phone = FixPhoneEdit.Text,
                        user_email = EmailEdit.Text,
                        user_password = PasswordEdit.Text,
                        user_birthdate = birthdate,
                        user_gender = Gender,
                        receive_promotions = Convert.ToInt32(PromoCheckbox.Checked),
                        receive_newsletter = Convert.ToInt32(NewsCheckbox.Checked)
                    };
                    break;
                // The Facebook id and token come from the user passed in the intent. No birth date
                // or gender is sent.
                case RegisterType.Facebook:
                    user = new FacebookRegisterDto
                    {
                        user_name = NameEdit.Text,
                        user_address = AddressEdit.Text,
                        user_cap = PostalCodeEdit.Text,
                        user_city = CityEdit.Text,
                        user_province = ProvinceEdit.Text,
                        user_mobile = MobileEdit.Text,
                        user_fixed_phone = FixPhoneEdit.Text,
                        user_email = EmailEdit.Text,
                        user_password = PasswordEdit.Text,
                        user_facebook_id = (User as FacebookRegisterDto).user_facebook_id,
                        user_facebook_token = (User as FacebookRegisterDto).user_facebook_token,
                        receive_promotions = Convert.ToInt32(PromoCheckbox.Checked),
                        receive_newsletter = Convert.ToInt32(NewsCheckbox.Checked)
                    };
                    break;
            }

            return true;
        }

        #region OnClick

        /// <summary>
        /// Shows the chosen region's ToString() in the search box and keeps its zone id. It also
        /// fills the disabled postal code, city and province fields from that region.
        /// </summary>
        private void OnClickItem_SearchAddress(RegionDto item)
        {
            SearchEdit.Text = item.ToString();

            IdAddress = item.zone_id;
            PostalCodeEdit.Text = item.zone_cap;
            CityEdit.Text = item.zone_city;
            ProvinceEdit.Text = item.zone_province;
        }

        /// <summary>
        /// The picker's latest date is 18 years before today, so any picked date passes the age
        /// check. That is why picking a date also ticks the minimum-age box. The date is written
        /// with the invariant culture in the dd/MM/yyyy format that TryGetUser parses.
        /// </summary>
        private void OnClick_Birthday()
        {
            var datePopup = new DatePopupWindow(this, date =>
            {
                BirthdayEdit.Text = date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                MinAgeCheckbox.Checked = true;
            }, -2, -1);

            datePopup.SetMaxDate(DateTime.Now.AddYears(-18));
            datePopup.Show(BirthdayEdit);
        }

        private void OnClick_Privacy()
        {
            // Opens the privacy document from its URL constant, passing an empty string as the
            // second argument.
            this.OpenPDF(HouseProject.Core.Constants.URLPrivacy, "");
        }

        private void OnClick_Terms()
        {
            this.OpenPDF(HouseProject.Core.Constants.URLTerms, "");
        }

        #endregion
    }
}
