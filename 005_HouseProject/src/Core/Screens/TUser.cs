/*
 * Provides the labels and validation messages for the registration, profile and password screens,
 * each read from LanguageManager.SelectedLanguage whenever the property is accessed. Most members
 * return one entry unchanged. InvalidMobile and InvalidFixPhone combine two entries, putting the
 * field label in front of the error text. Each required field has its own message key, so a form
 * can name exactly which field is missing.
 */
using System;
namespace HouseProject.Core.Screens
{
    public static class TUser
    {
        /// <summary>
        /// RegistrationTitle and UserDetailTitle are separate entries, so the same fields can
        /// appear under different headings when registering and when viewing a profile.
        /// </summary>
        public static string RegistrationTitle { get => LanguageManager.SelectedLanguage["user_register_title"]; }
        public static string UserDetailTitle { get => LanguageManager.SelectedLanguage["user_detail_title"]; }
        public static string Name { get => LanguageManager.SelectedLanguage["user_name"]; }
        public static string Pass { get => LanguageManager.SelectedLanguage["user_pass"]; }
        public static string ConfirmPass { get => LanguageManager.SelectedLanguage["user_confirm_pass"]; }
        public static string PassInfo { get => LanguageManager.SelectedLanguage["user_pass_info"]; }
        /// <summary>
        /// PasswordChanged, ResetPassword and NewPassword read "user_" keys. They are independent
        /// of TLogin's reset texts, which read "login_" keys.
        /// </summary>
        public static string PasswordChanged { get => LanguageManager.SelectedLanguage["user_password_changed"]; }
        public static string ResetPassword { get => LanguageManager.SelectedLanguage["user_reset_password"]; }
        public static string NewPassword { get => LanguageManager.SelectedLanguage["user_new_password"]; }
        public static string Email { get => LanguageManager.SelectedLanguage["user_email"]; }
        public static string EmailHint { get => LanguageManager.SelectedLanguage["user_email_hint"]; }
        public static string EmailInfo { get => LanguageManager.SelectedLanguage["user_email_info"]; }
        public static string Birthday { get => LanguageManager.SelectedLanguage["user_birthday"]; }
        public static string Vat { get => LanguageManager.SelectedLanguage["user_vat"]; }
        public static string Mobile { get => LanguageManager.SelectedLanguage["user_mobile"]; }
        public static string FixPhone { get => LanguageManager.SelectedLanguage["user_fix_phone"]; }
        /// <summary>
        /// Register reads "user_register". It is separate from TMenu.Register ("menu_register") and
        /// TLogin.Register ("login_register"), so each screen's wording can be changed on its own.
        /// </summary>
        public static string Register { get => LanguageManager.SelectedLanguage["user_register"]; }
        public static string Gender { get => LanguageManager.SelectedLanguage["user_gender"]; }
        /// <summary>
        /// The two gender options read "user_gender_m" and "user_gender_f". Gender above is only
        /// the field caption.
        /// </summary>
        public static string GenderMale { get => LanguageManager.SelectedLanguage["user_gender_m"]; }
        public static string GenderFemale { get => LanguageManager.SelectedLanguage["user_gender_f"]; }
        public static string Warning { get => LanguageManager.SelectedLanguage["user_warning"]; }
        public static string Privacy { get => LanguageManager.SelectedLanguage["user_privacy"]; }
        public static string Term { get => LanguageManager.SelectedLanguage["user_term"]; }
        public static string Promo { get => LanguageManager.SelectedLanguage["user_promo"]; }
        public static string MinAge { get => LanguageManager.SelectedLanguage["user_min_age"]; }
        public static string Newsletter { get => LanguageManager.SelectedLanguage["user_newsletter"]; }
        public static string Type { get => LanguageManager.SelectedLanguage["user_type"]; }
        public static string NameAddress { get => LanguageManager.SelectedLanguage["user_name_address"]; }
        public static string Address { get => LanguageManager.SelectedLanguage["user_address"]; }
        public static string SearchAddress { get => LanguageManager.SelectedLanguage["user_search_address"]; }
        public static string PostalCode { get => LanguageManager.SelectedLanguage["user_postal_code"]; }
        public static string City { get => LanguageManager.SelectedLanguage["user_city"]; }
        public static string Province { get => LanguageManager.SelectedLanguage["user_province"]; }
        public static string UserCreated { get => LanguageManager.SelectedLanguage["user_user_created"]; }
        public static string CancelProfile { get => LanguageManager.SelectedLanguage["user_cancel_profile"]; }
        /// <summary>
        /// CancelProfileQuestion is the confirmation prompt, kept apart from the CancelProfile
        /// caption. Changing one does not change the other.
        /// </summary>
        public static string CancelProfileQuestion { get => LanguageManager.SelectedLanguage["user_cancel_profile_question"]; }
        public static string FailedToUpdate { get => LanguageManager.SelectedLanguage["user_failed_to_update_user"]; }
        public static string InvalidPass { get => LanguageManager.SelectedLanguage["user_pass_invalid"]; }
        /// <summary>
        /// The message is built from two lookups on every read: the Mobile label, then ": ", then
        /// the text of "user_mobile_invalid". For example, if "user_mobile" gives "Mobile" and
        /// "user_mobile_invalid" gives "invalid number", the result is "Mobile: invalid number".
        /// </summary>
        public static string InvalidMobile { get => Mobile + ": " + LanguageManager.SelectedLanguage["user_mobile_invalid"]; }
        /// <summary>
        /// Follows the same pattern with the FixPhone label and "user_fix_phone_invalid".
        /// InvalidPhone below is a single entry with no label in front.
        /// </summary>
        public static string InvalidFixPhone { get => FixPhone + ": " + LanguageManager.SelectedLanguage["user_fix_phone_invalid"]; }
        public static string InvalidPhone { get => LanguageManager.SelectedLanguage["user_invalid_phone"]; }
        /// <summary>
        /// Each Required message pairs one key with one registration field. PassConfirmRequired and
        /// PassDidntMatch cover the confirmation field separately from PassRequired.
        /// </summary>
        public static string MobileRequired { get => LanguageManager.SelectedLanguage["user_mobile_required"]; }
        public static string BirthdayRequired { get => LanguageManager.SelectedLanguage["user_birthday_required"]; }
        public static string PrivacyRequired { get => LanguageManager.SelectedLanguage["user_privacy_required"]; }
        public static string UsernameRequired { get => LanguageManager.SelectedLanguage["user_username_required"]; }
        public static string AddressRequired { get => LanguageManager.SelectedLanguage["user_address_required"]; }
        public static string PostalCodeRequired { get => LanguageManager.SelectedLanguage["user_postal_code_required"]; }
        public static string CityRequired { get => LanguageManager.SelectedLanguage["user_city_required"]; }
        public static string ProvinceRequired { get => LanguageManager.SelectedLanguage["user_province_required"]; }
        /// <summary>
        /// EmailRequired and PassRequired read "user_" keys. TLogin has properties with the same
        /// names that read "login_" keys, so registration and login can word these messages
        /// differently.
        /// </summary>
        public static string EmailRequired { get => LanguageManager.SelectedLanguage["user_email_required"]; }
        public static string PassRequired { get => LanguageManager.SelectedLanguage["user_pass_required"]; }
        public static string PassConfirmRequired { get => LanguageManager.SelectedLanguage["user_pass_confirm_required"]; }
        public static string PassDidntMatch { get => LanguageManager.SelectedLanguage["user_pass_didnt_match"]; }
        /// <summary>
        /// The Btn members are button captions read from "user_btn_" keys. They are separate from
        /// field labels such as Privacy, Term and Address.
        /// </summary>
        public static string BtnPrivacy { get => LanguageManager.SelectedLanguage["user_btn_privacy"]; }
        public static string BtnTerms { get => LanguageManager.SelectedLanguage["user_btn_terms"]; }
        /// <summary>
        /// ErrorBirthdate is an entry distinct from BirthdayRequired, so a wrong date and a missing
        /// date can give different messages.
        /// </summary>
        public static string ErrorBirthdate { get => LanguageManager.SelectedLanguage["user_error_birthdate"]; }
        public static string BtnAddress { get => LanguageManager.SelectedLanguage["user_btn_address"]; }
        public static string BtnPassword { get => LanguageManager.SelectedLanguage["user_btn_password"]; }
        public static string BtnSave { get => LanguageManager.SelectedLanguage["user_btn_save"]; }
        public static string BtnCancel { get => LanguageManager.SelectedLanguage["user_btn_cancel"]; }
    }
}
