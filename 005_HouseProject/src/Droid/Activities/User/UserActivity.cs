/*
 * Shows and edits the signed-in user's profile and addresses. SetupUserInterface labels the fields
 * and records which ones are required. BindViewModel copies UserViewModel.Model into the widgets
 * and adds one address row per address. On save, TryGetUser checks the fields in a fixed order,
 * and only a complete UserDetailDto is sent to ViewModel.UpdateUser. Address rows open a
 * DialogAddress to add or edit an entry, and logging out closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using Android.App;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Dradetix.Core.Models;
using Dradetix.Core.ViewModels;
using Dradetix.Core.ViewModels.ClientAddress;
using Bss.Core.Extensions;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Extensions;
using HouseProject.Core.Screens;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using HouseProject.Droid.Fragments;
using HouseProject.Droid.Views;
using Rx.Extensions;

namespace HouseProject.Droid.Activities.User
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class UserActivity : BaseMenuActivity
    {

        [InjectView(Resource.Id.nameEdit)]
        private CustomEditText NameEdit { get; set; }
        [InjectView(Resource.Id.emailEdit)]
        private CustomEditText EmailEdit { get; set; }
        [InjectView(Resource.Id.birthdayEdit)]
        private CustomEditText BirthdayEdit { get; set; }
        [InjectView(Resource.Id.vatEdit)]
        private CustomEditText VatEdit { get; set; }
        [InjectView(Resource.Id.telemovelEdit)]
        private CustomEditText MobileEdit { get; set; }
        [InjectView(Resource.Id.telefoneEdit)]
        private CustomEditText FixPhoneEdit { get; set; }
        [InjectView(Resource.Id.genderHint)]
        private TextView GenderHintText { get; set; }
        [InjectView(Resource.Id.femaleRadioBtn)]
        private RadioButton FemaleRadioBtn { get; set; }
        [InjectView(Resource.Id.maleRadioBtn)]
        private RadioButton MaleRadioBtn { get; set; }
        [InjectView(Resource.Id.addressView)]
        private LinearLayout AddressView { get; set; }
        [InjectView(Resource.Id.addressBtn)]
        private Button AddressBtn { get; set; }
        [InjectView(Resource.Id.promoRadioBtn)]
        private CheckBox PromoRadioBtn { get; set; }
        [InjectView(Resource.Id.newsRadioBtn)]
        private CheckBox NewsRadioBtn { get; set; }
        [InjectView(Resource.Id.resetPasswordBtn)]
        private Button ResetPasswordBtn { get; set; }
        [InjectView(Resource.Id.saveBtn)]
        private Button SaveBtn { get; set; }

        /// <summary>
        /// The view model is created as a field initializer, so it already exists before OnCreate
        /// registers it.
        /// </summary>
        private UserViewModel ViewModel { get; set; } = UserViewModel.CreateWithAddresses();

        /// <summary>
        /// Maps each required field to the message shown when it is invalid. Only the name and
        /// email fields are added here, in SetupUserInterface.
        /// </summary>
        private readonly IDictionary<CustomEditText, string> _requiredMap = new Dictionary<CustomEditText, string>();
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_User);
            RegisterViewModel(ViewModel);
        }

        protected override void OnLogin(bool isLogged)
        {
            base.OnLogin(isLogged);
            // Leaves the profile screen as soon as the user is reported as logged out.
            if (!isLogged) Finish();
        }

        protected override void SetupUserInterface()
        {
            base.SetupUserInterface();
            Title = TUser.UserDetailTitle;
            MenuView.SetCurrentScreenSelected(ScreenType.PersonalData);

            // A trailing " *" in a hint marks a field as mandatory to the user.
            NameEdit.Hint = TUser.Name + " *";
            NameEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(NameEdit, TUser.UsernameRequired);

            EmailEdit.Hint = TUser.Email + " *";
            EmailEdit.KeyboardType = KeyboardType.Email;
            EmailEdit.EditText.Hint = TUser.EmailHint;
            EmailEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);
            _requiredMap.Add(EmailEdit, TUser.EmailRequired);

            BirthdayEdit.Hint = TUser.Birthday;
            BirthdayEdit.KeyboardType = KeyboardType.Text;
            BirthdayEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);

            VatEdit.Hint = TUser.Vat;

            MobileEdit.Hint = TUser.Mobile + " *";
            MobileEdit.KeyboardType = KeyboardType.Phone;
            MobileEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);

            FixPhoneEdit.Hint = TUser.FixPhone;
            FixPhoneEdit.KeyboardType = KeyboardType.Phone;
            FixPhoneEdit.IsValidCallback = arg => !string.IsNullOrEmpty(arg);

            GenderHintText.Text = TUser.Gender;
            FemaleRadioBtn.Text = TUser.GenderFemale;
            MaleRadioBtn.Text = TUser.GenderMale;

            PromoRadioBtn.Text = TUser.Promo;
            NewsRadioBtn.Text = TUser.Newsletter;

            AddressBtn.Text = TUser.BtnAddress;

            SaveBtn.Text = TGeneral.Save;
            ResetPasswordBtn.Text = TUser.BtnPassword;
            // The reset-password button is hidden for Facebook logins and visible for every other
            // login type.
            ResetPasswordBtn.Visibility = UserManager.Instance.LoginType == LoginType.Facebook ? ViewStates.Gone : ViewStates.Visible;
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            // This reads the static Model on the UserViewModel type, not the instance held in
            // ViewModel.
            var user = UserViewModel.Model;
            NameEdit.Text = user.user_name;
            MobileEdit.Text = user.user_mobile;
            FixPhoneEdit.Text = user.user_fixed_phone;
            EmailEdit.Text = user.user_email;
            Gender = user.user_gender;
            BirthdayEdit.Text = user.user_birthdate;
            VatEdit.Text = user.user_vat;
            NewsRadioBtn.Checked = user.HasNewsLetter;
            PromoRadioBtn.Checked = user.HasPromostions;
            // Each call appends rows to AddressView without clearing it, so binding again would
            // show every address twice.
            foreach (var addressViewModel in ViewModel.AddressListViewModel.Addresses)
            {
                AddAddress(addressViewModel);
            }
        }

        protected override void SetupReactiveSubscriptions()
        {
            base.SetupReactiveSubscriptions();
            SaveBtn.WhenClick(SaveUser).DisposeWith(SubscriptionDisposables);
            ResetPasswordBtn.WhenClick(() =>
            {
                StartActivity(typeof(ResetPasswordActivity));
            }).DisposeWith(SubscriptionDisposables);
            BirthdayEdit.WhenClick(OnClick_Birthday).DisposeWith(SubscriptionDisposables);

            // The parameterless ShowAddress overload opens the dialog for a new address.
            AddressBtn.WhenClick().SubscribeAction(ShowAddress).DisposeWith(SubscriptionDisposables);
        }

        private void OnClickItem_SearchAddress(AddressModel item)
        {
            ViewModel.CurrentRegion = item;
        }

        private void SaveUser()
        {
            if (!TryGetUser(out var user))
            {
                return;
            }

            // The callback's boolean picks the toast: "Updated" on success and "FailedToUpdate"
            // otherwise.
            ViewModel.UpdateUser(user, resp => ShowToast(resp ? TGeneral.Updated : TUser.FailedToUpdate));
        }

        private string Gender
        {
            get
            {
                // Male is checked first. If neither button is checked the result is an empty
                // string, which is what gets sent as user_gender.
                if (MaleRadioBtn.Checked) return "male";
                if (FemaleRadioBtn.Checked) return "female";
                return "";
            }
            set
            {
                // Any value other than "male" or "female" leaves both radio buttons as they were.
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
        /// Returns false at the first failing check, after showing its toast, and leaves user null.
        /// The checks run in this order: required fields, phone validity, mobile format,
        /// fixed-phone format, email, then minimum age.
        /// </summary>
        private bool TryGetUser(out Core.Dto.User.UserDetailDto user)
        {
            user = null;
            foreach (var map in _requiredMap)
            {
                if (!map.Key.IsValid)
                {
                    map.Key.RequestFocus();
                    this.ShowToast(map.Value);
                    return false;
                }
            }

            // && binds tighter than ||, so this fails when either phone field is non-empty and not
            // valid; an empty fixed phone passes here.
            if (!string.IsNullOrEmpty(MobileEdit.Text) && !MobileEdit.IsValid ||
                !string.IsNullOrEmpty(FixPhoneEdit.Text) && !FixPhoneEdit.IsValid)
            {
                this.ShowToast(TUser.InvalidPhone);
                return false;
            }

            // The mobile number is checked even when empty, while the fixed phone below is only
            // checked if something was typed.
            if (!MobileEdit.Text.IsValidMobile())
            {
                this.ShowToast(TUser.InvalidMobile, ToastLength.Long);
                return false;
            }

            if (!string.IsNullOrEmpty(FixPhoneEdit.Text) && !FixPhoneEdit.Text.IsValidFixPhone())
            {
                this.ShowToast(TUser.InvalidFixPhone, ToastLength.Long);
                return false;
            }

            if (!EmailEdit.Text.IsValidEmail())
            {
                EmailEdit.RequestFocus();
                this.ShowToast(TGeneral.EmailInvalid);
                return false;
            }

            // The text is parsed with the same "dd/MM/yyyy" pattern that OnClick_Birthday writes,
            // and a computed age under 18 is rejected.
            if (!string.IsNullOrEmpty(BirthdayEdit.Text) && BirthdayEdit.Text.ToDate("dd/MM/yyyy").GetAge() < 18)
            {
                this.ShowToast(TUser.ErrorBirthdate);
                return false;
            }

            // The user id comes from the loaded model; every other field is read back from the
            // widgets.
            user = new Core.Dto.User.UserDetailDto
            {
                user_id = UserViewModel.Model.user_id,
                user_name = NameEdit.Text,
                user_mobile = MobileEdit.Text,
                user_fixed_phone = FixPhoneEdit.Text,
                user_email = EmailEdit.Text,
                user_gender = Gender,
                user_birthdate = BirthdayEdit.Text,
                user_vat = VatEdit.Text,
                receive_newsletter = Convert.ToInt32(NewsRadioBtn.Checked),
                receive_promotions = Convert.ToInt32(PromoRadioBtn.Checked),
            };
            return true;
        }

        private void OnClick_Birthday()
        {
            var dialog = new DatePopupWindow(this, date =>
            {
                // The invariant culture makes "/" a literal slash, so a date picked as 15 March
                // 2010 becomes "15/03/2010" in every locale and TryGetUser can parse it back.
                BirthdayEdit.Text = date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            });
            // The latest date the picker allows is today minus 18 years, which matches the age
            // check in TryGetUser.
            dialog.SetMaxDate(DateTime.Now.AddYears(-18));
            dialog.Show(BirthdayEdit);
        }

        private void ShowAddress()
        {
            // A new address starts empty except for the current user's id as ClientId.
            var dialog = new DialogAddress(new AddressModel{ClientId = BaseViewModel.UserId});
            dialog.Show(SupportFragmentManager, "DialogAddress");
            dialog.OnSave
                .Subscribe(_ =>
                {
                    // The new row takes the dialog's view model, and then the dialog's own
                    // reference to it is cleared.
                    AddAddress(dialog.ViewModel);
                    dialog.ViewModel = null;
                });
        }

        /// <summary>
        /// Edits an existing row: the dialog starts from the row's current model, and on save the
        /// row's view model and label are replaced.
        /// </summary>
        private void ShowAddress(ViewAddress viewAddress)
        {
            var dialog = new DialogAddress(viewAddress.ViewModel.GetModel());
            dialog.Show(SupportFragmentManager, "DialogAddress");
            dialog.OnSave
                .Subscribe(_ =>
                {
                    viewAddress.ViewModel = dialog.ViewModel;
                    viewAddress.Text = dialog.ViewModel.Name;
                    dialog.ViewModel = null;
                });
        }

        private void AddAddress(AddressViewModel viewModel)
        {
            var view = new ViewAddress(this);
            view.Text = viewModel.Name;
            view.ViewModel = viewModel;
            // Tapping a row reopens the dialog for that same row through the
            // ShowAddress(ViewAddress) overload.
            view.WhenClick().Subscribe(_ =>
            {
                ShowAddress(view);
            });
            AddressView.AddView(view);
        }
    }
}
