/*
 * Drives the app screen by screen through Phone, tapping and typing by view id and asserting on
 * the screen text each call returns, then checks the matching rows in the server fixture's Store
 * (users, addresses, outbox). Tests start either anonymous from the menu, signed in through
 * Server.SignInAsync, or with an account made by Register through the view model, so only the flow
 * under test goes through the UI. OpenLogin, OpenPersonalData and FillRegisterForm hold the shared
 * navigation and form filling. Restart stands for a new process by clearing static state through
 * reflection, and several tests read static state such as UserViewModel.User and
 * UserManager.Instance directly.
 */
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Device;
using Dradetix.Core.Screens;
using HouseProject.Core;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Screens;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device from the start: login, Facebook login and registration, register, password reset
    /// and change, logout, personal data and addresses; then the checks of the register, personal data and address forms.
    /// </summary>
    public class AccountTests : DeviceTest
    {
        /// <summary>
        /// Shared by Register, FillRegisterForm and the login test, and compared with the stored
        /// user's Password, so changing it moves every registration and login check together.
        /// </summary>
        const string Password = "Segreta!1";

        public AccountTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public async Task LoginShowsTheServersRefusalAndIsRememberedAfterARestart()
        {
            // The account is made through the view model, so the login screen is the only UI under
            // test here.
            var email = await Register("Giulia Conti");
            OpenLogin();
            Phone.Type("userEdit", email);
            Phone.Type("passEdit", "Sbagliata!1");
            Assert.Contains("toast: \"Email o password non corretti\"", Phone.Tap("loginBtn"));
            Phone.Type("passEdit", Password);
            Assert.StartsWith("activity: HomeActivity", Phone.Tap("loginBtn"));
            // RememberMe is set asynchronously after the home screen shows, so the test polls it;
            // the restart below then really tests a remembered session.
            await ServerFixture.Until(() => UserManager.Instance.RememberMe);

            // Restart drops the in-memory user, so the name and the logout entry in the menu can
            // only come from the session kept on disk.
            Restart();
            var menu = Phone.Tap("menuBtn");
            Assert.Contains("Giulia Conti", menu);
            Assert.Contains("ESCI", menu);
        }

        [Fact]
        public void FacebookUserUnknownHereRegistersPrefilledAndThenSignsIn()
        {
            OpenLogin();
            // No local account holds this Facebook identity, so the tap lands on the register form
            // prefilled with name and email and with no password field.
            var form = Phone.Tap("facebookLoginBtn");
            Assert.StartsWith("activity: RegisterActivity", form);
            Assert.Contains("\"Mario Bianchi\"", form);
            Assert.Contains("\"mario.bianchi@example.com\"", form);
            Assert.DoesNotContain("passwordEdit", form);
            // Null leaves the prefilled name and email as they are and fills only the remaining
            // fields.
            FillRegisterForm(null);
            Assert.Contains(TUser.UserCreated, Phone.Tap("registerBtn2"));
            // The registered user must have this Facebook id stored next to its Facebook token,
            // which is what lets the later tap sign in.
            Assert.Equal("10150000000000001", Server.Store.Users.Single(u => u.user_facebook_token == "standin-facebook-token").user_facebook_id);

            // From a signed-in menu the user entry opens the logout question; its right button
            // logs out, and the second Facebook tap must now go straight to HomeActivity because
            // the account exists.
            Phone.Tap("menuBtn");
            Phone.Tap("userView");
            Phone.Tap("btn_right");
            Assert.Null(UserViewModel.User);
            Assert.StartsWith("activity: HomeActivity", Phone.Tap("facebookLoginBtn"));
            Assert.Contains("Mario Bianchi", Phone.Tap("menuBtn"));
        }

        [Fact]
        public void RegisterRefusesABadEmailOrAnEmptyNameThenFillsTheLogin()
        {
            OpenLogin();
            Phone.Tap("registerBtn");
            // Each bad field is fixed before the next one is broken, so each tap checks a single
            // refusal.
            FillRegisterForm("paolo.greco@example");
            Assert.Contains(TGeneral.EmailInvalid, Phone.Tap("registerBtn2"));
            Phone.Type("emailEdit", "paolo.greco@example.com");
            Phone.Type("nameEdit2", "");
            Assert.Contains(TUser.UsernameRequired, Phone.Tap("registerBtn2"));
            Phone.Type("nameEdit2", "Paolo Greco");

            // A valid form returns to login with the new email already typed in.
            var login = Phone.Tap("registerBtn2");
            Assert.StartsWith("activity: LoginActivity", login);
            Assert.Contains("EditText @EditText \"paolo.greco@example.com\"", login);
            var user = Server.Store.Users.Single(u => u.user_email == "paolo.greco@example.com");
            // The city, postal code and province come from the zone suggestion FillRegisterForm
            // picks, not from typed text.
            Assert.Equal(("Paolo Greco", "Via Roma 1", "20123", "Milano", "MI", Password),
                (user.user_name, user.user_address, user.user_cap, user.user_city, user.user_province, user.Password));
        }

        [Fact]
        public async Task ForgottenPasswordIsMailedByTheServer()
        {
            var email = await Register("Sara Galli");
            OpenLogin();
            Phone.Tap("forgotPassBtn");
            Phone.Type("EditText", email);
            var sent = Phone.Tap("btn_right");
            // The confirmation must be the TLogin text formatted with this email, and no dialog
            // may be left open.
            Assert.Contains(string.Format(TLogin.PasswordResetSend, email), sent);
            Assert.DoesNotContain("dialog:", sent);
            var mail = Server.Store.Outbox.Single(m => m.To == email);
            // Single requires exactly one mail to this address, and its body must carry the
            // password stored for the user.
            Assert.Contains(Server.Store.Users.Single(u => u.user_email == email).Password, mail.Body);
        }

        [Fact]
        public async Task LogoutAsksFirstAndARestartThenOnlyOffersTheEmail()
        {
            // Signed in with rememberMe so that, after logout and restart, the login screen still
            // offers the stored email.
            var user = await Server.SignInAsync("Marco Costa", rememberMe: true);
            Phone.Wait();
            Phone.Tap("menuBtn");
            Assert.Contains(TLogout.Subtitle, Phone.Tap("userView"));
            // The left button dismisses the logout question and must leave the user signed in.
            Phone.Tap("btn_left");
            Assert.NotNull(UserViewModel.User);
            Phone.Tap("menuBtn");
            Phone.Tap("userView");
            Phone.Tap("btn_right");
            Assert.Null(UserViewModel.User);
            // The server clears the online flag asynchronously, so the test polls the store until
            // it reads "0".
            await ServerFixture.Until(() => Server.Store.Users.Single(u => u.user_id == user.user_id).user_is_online == "0");

            Restart();
            // After restart the menu offers login again and the login screen shows the remembered
            // email.
            Assert.Contains("\"Accedi\"", Phone.Tap("menuBtn"));
            Assert.Contains($"\"{user.user_email}\"", Phone.Tap("userView"));
        }

        [Fact]
        public async Task PersonalDataAreShownAndSaved()
        {
            var user = await Server.SignInAsync("Elena Fontana");
            // OpenPersonalData returns the text of the first profile entry, which must show the
            // signed-in email.
            Assert.Contains($"\"{user.user_email}\"", OpenPersonalData());
            Phone.Type("vatEdit", "FNTLNE90E71H501X");
            Phone.Type("telemovelEdit", "+393331112222");
            Phone.Tap("birthdayEdit");
            // The picker takes year-month-day, the field shows day/month/year, and the store keeps
            // year-month-day again, as the tuple below checks.
            Phone.Type("datePicker", "1990-05-31");
            Assert.Contains("\"31/05/1990\"", Phone.Tap("btnOk"));
            // The radio button is stored as "female" in user_gender.
            Phone.Check("femaleRadioBtn", true);
            Assert.Contains(TGeneral.Updated, Phone.Tap("saveBtn"));

            var stored = Server.Store.Users.Single(u => u.user_id == user.user_id);
            Assert.Equal(("FNTLNE90E71H501X", "+393331112222", "1990-05-31", "female"),
                (stored.user_vat, stored.user_mobile, stored.user_birthdate, stored.user_gender));
        }

        [Fact]
        public async Task AddressIsAddedWithTheZoneSearchEditedAndListedAgain()
        {
            var user = await Server.SignInAsync("Davide Moretti");
            OpenPersonalData();
            Phone.Tap("addressBtn");
            Phone.Type("et_name", "Casa mia");
            // A partial city name queries the zone search; each suggestion joins city, postal code
            // and province, and picking item 0 fills all three.
            Assert.Contains("\"Torino, 10138, TO\"", Phone.Type("autoCompleteTextView", "Tor"));
            Phone.Item("autoCompleteTextView", 0);
            Phone.Type("et_address", "Via Po 3");
            var added = Phone.Tap("btn_save");
            Assert.Contains(TClient.AddressCreated, added);
            Assert.Contains("TextView @txtText \"Casa mia\"", added);

            // Tapping the listed address reopens it for editing with the street kept.
            Assert.Contains("\"Via Po 3\"", Phone.Tap("txtText"));
            Phone.Tap("et_type");
            // Item 2 of the type list is stored as "Job", as the tuple below checks.
            Phone.Item("listview", 2);
            Phone.Type("et_name", "Ufficio");
            Assert.Contains("TextView @txtText \"Ufficio\"", Phone.Tap("btn_save"));

            // Single proves the edit updated the address instead of adding a second one.
            var stored = Server.Store.Addresses.Single(a => a.customer_user_id == user.user_id);
            Assert.Equal(("Ufficio", "Job", "Via Po 3", "10138", "Torino", "TO"), (stored.customer_address_name, stored.customer_address_type,
                stored.customer_address, stored.customer_address_cap, stored.customer_address_city, stored.customer_address_province));
            // Leaving and reopening personal data must list the edited name, so it was reloaded,
            // not just kept on screen.
            Phone.Back();
            Assert.Contains("TextView @txtText \"Ufficio\"", OpenPersonalData());
        }

        [Fact]
        public async Task PasswordChangeSendsTheNewOneOnceConfirmed()
        {
            var user = await Server.SignInAsync("Chiara Ricci");
            OpenPersonalData();
            Phone.Tap("resetPasswordBtn");
            Phone.Type("newPasswordEdit", "Nuova!234");
            // A confirmation differing by one character must be refused before anything is sent.
            Phone.Type("confirmPasswordEdit", "Nuova!235");
            Assert.Contains(TUser.PassDidntMatch, Phone.Tap("resetBtn"));
            Phone.Type("confirmPasswordEdit", "Nuova!234");
            var done = Phone.Tap("resetBtn");
            // Once both match, the app returns to UserActivity with the confirmation and the
            // server holds the new password.
            Assert.StartsWith("activity: UserActivity", done);
            Assert.Contains(TUser.PasswordChanged, done);
            Assert.Equal("Nuova!234", Server.Store.Users.Single(u => u.user_id == user.user_id).Password);
        }

        [Fact]
        public void RegisterRefusesMissingConsentsABadMobileAndAWeakOrUnmatchedPasswordInTurn()
        {
            OpenLogin();
            Phone.Tap("registerBtn");
            FillRegisterForm("franco.lodi@example.com");
            // The form starts fully valid; each rule is then broken and fixed in turn so each tap
            // checks one refusal.
            Phone.Check("termCheckBox", false);
            Assert.Contains(TUser.PrivacyRequired, Phone.Tap("registerBtn2"));
            Phone.Check("termCheckBox", true);
            Phone.Type("registerMobileEdit", "12345");
            Assert.Contains(TUser.InvalidMobile, Phone.Tap("registerBtn2"));
            Phone.Type("registerMobileEdit", "3331234567");
            // A weak password is refused first; the valid one that follows still differs from the
            // confirmation left at Password, so the mismatch is refused next.
            Phone.Type("passwordEdit", "segreta1");
            Assert.Contains(TUser.InvalidPass, Phone.Tap("registerBtn2"));
            Phone.Type("passwordEdit", "Segreta_2");
            var refused = Phone.Tap("registerBtn2");
            Assert.Contains(TUser.PassDidntMatch, refused);
            // The form stays open and no user is created while any rule fails.
            Assert.StartsWith("activity: RegisterActivity", refused);
            Assert.DoesNotContain(Server.Store.Users, u => u.user_email == "franco.lodi@example.com");
        }

        [Fact]
        public async Task PersonalDataRefuseAnEmptyNameABadMobileOrABadEmail()
        {
            var user = await Server.SignInAsync("Irene Marini");
            OpenPersonalData();
            Phone.Type("nameEdit", "");
            Assert.Contains(TUser.UsernameRequired, Phone.Tap("saveBtn"));
            Phone.Type("nameEdit", "Irene Marini Neri");
            Phone.Type("telemovelEdit", "12345");
            Assert.Contains(TUser.InvalidMobile, Phone.Tap("saveBtn"));
            Phone.Type("telemovelEdit", "3331234567");
            Phone.Type("emailEdit", "irene.marini@example");
            Assert.Contains(TGeneral.EmailInvalid, Phone.Tap("saveBtn"));
            // None of the refused saves reached the server, so the stored name is still the one
            // from sign-in.
            Assert.Equal("Irene Marini", Server.Store.Users.Single(u => u.user_id == user.user_id).user_name);
        }

        [Fact]
        public async Task AddressDialogNeedsTheZoneAndTheStreetAndCancelKeepsNothing()
        {
            var user = await Server.SignInAsync("Luigi Serra");
            OpenPersonalData();
            Phone.Tap("addressBtn");
            Phone.Type("et_name", "Casa");
            // With no zone picked the save is refused; with a zone but no street the dialog stays
            // open.
            Assert.Contains(TUser.PostalCodeRequired, Phone.Tap("btn_save"));
            Phone.Type("autoCompleteTextView", "Rom");
            Phone.Item("autoCompleteTextView", 0);
            Assert.Contains("dialog: DialogAddress", Phone.Tap("btn_save"));
            Phone.Type("et_address", "Via Appia 5");
            // Cancelling with a complete form closes the dialog and must neither list nor store
            // the address.
            var closed = Phone.Tap("btn_cancel");
            Assert.DoesNotContain("dialog:", closed);
            Assert.DoesNotContain("txtText", closed);
            Assert.DoesNotContain(Server.Store.Addresses, a => a.customer_user_id == user.user_id);
        }

        /// <summary>
        /// Reaches login only from an anonymous menu; when signed in the same taps open the logout
        /// question, which the logout tests rely on.
        /// </summary>
        static void OpenLogin()
        {
            Phone.Tap("menuBtn");
            Phone.Tap("userView");
        }

        /// <summary>
        /// Returns the screen text after tapping the first child of the profile menu, which the
        /// tests treat as the personal data page.
        /// </summary>
        static string OpenPersonalData()
        {
            Phone.Tap("menuBtn");
            Phone.Tap("profileView");
            return Phone.Item("rvMenuChilds", 0);
        }

        /// <summary>
        /// Fills what the register form asks; a null email keeps the prefilled one and skips the (hidden) passwords.
        /// </summary>
        static void FillRegisterForm(string email)
        {
            // The second suggestion is the one the register test expects to resolve to the city,
            // postal code and province it checks in the store.
            Phone.Type("searchEdit", "Mil");
            Phone.Item("searchEdit", 1);
            Phone.Type("registerAddressEdit", "Via Roma 1");
            Phone.Type("registerMobileEdit", "3331234567");
            if (email != null)
            {
                Phone.Type("nameEdit2", "Paolo Greco");
                Phone.Type("emailEdit", email);
                Phone.Type("passwordEdit", Password);
                Phone.Type("passwordConfirmEdit", Password);
            }
            // All three consents are ticked; the consent test then clears one to get its refusal.
            foreach (var box in new[] { "privacyCheckBox", "termCheckBox", "minAgeCheckBox" })
                Phone.Check(box, true);
        }

        /// <summary>
        /// A new process: the session in memory and the core's bootstrap guard go, what is on disk stays.
        /// </summary>
        static void Restart()
        {
            // Stopped before the static state is touched, then started again on the reset state.
            Phone.Stop();
            // Setting the static user to null through its private setter stands for lost process
            // memory; otherwise the restarted app would still see the old user.
            typeof(UserViewModel).GetMethod("SetNewUser", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null });
            // Resetting the guard lets Start run the core's initialisation again, as a new process
            // would.
            typeof(AppBootstrapper).GetField("_isInitialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Start();
        }

        async Task<string> Register(string name)
        {
            var email = name.Replace(' ', '.').ToLowerInvariant() + "@example.com";
            var viewModel = new UserViewModel();
            // Within turns the callback reply of RegisterUser into an awaited bool, and the assert
            // requires the server to accept the registration.
            Assert.True(await ServerFixture.Within<bool>(viewModel, done =>
                viewModel.RegisterUser(new RegisterUserDto { user_name = name, user_email = email, user_password = Password }, done)));
            return email;
        }
    }
}
