/*
 * The tests drive the app on the device through Phone (taps, typing, list items, file picks,
 * screen text) and then check what reached the server's Store, and two tests call the request view
 * models directly instead. Choose and Photo bundle the steps the screens repeat: opening a pick
 * list and choosing an option, and handing the device a file whose bytes the test keeps for
 * comparison. The pick-list test records the AddRelations and RemoveRelations events in order, and
 * the last test builds both request bodies and reads back the estimates the server stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Device;
using HouseProject.Core.Dto;
using HouseProject.Core.Utils;
using HouseProject.Core.ViewModels.EmergencyRequest;
using HouseProject.Core.ViewModels.ServiceRequest;
using Server;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device: a quotation, an emergency (signed in and as a guest) and the SOS call; then the pick-list
    /// rules and the bodies the request view models send.
    /// </summary>
    public class RequestScreenTests : DeviceTest
    {
        /// <summary>
        /// The server fixture is passed to DeviceTest, which supplies Phone and Server to every
        /// test here.
        /// </summary>
        public RequestScreenTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Opens the Nth visible pick list and chooses one of its options.
        /// </summary>
        static string Choose(int picklist, int option)
        {
            // The tests number the pick lists from 1 for the first one, in the order they appear
            // on the screen.
            Phone.Tap("Picklist", picklist);
            // The returned screen text is what callers search for the entries of the next level.
            return Phone.Item("listDropDown", option);
        }

        static byte[] Photo(string path, byte mark)
        {
            // The mark byte is the only part that changes, so photos picked in the same test can
            // be told apart in the store.
            var bytes = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, mark, 0xFF, 0xD9 };
            File.WriteAllBytes(path, bytes);
            // The file is handed to the device first; the caller then taps the screen's photo
            // button to attach it.
            Phone.Pick(path);
            return bytes;
        }

        [Fact]
        public async Task QuotationIsChosenLevelByLevelAndSentWithPhotos()
        {
            // The account is created and then logged out, so the quotation screen asks for a login
            // and the login screen is tested with the fixture's password.
            var user = await Server.SignInAsync("Irene Preventivo");
            UserManager.Instance.Logout();
            Phone.Wait();
            Phone.Tap("btn_quotation_request");
            Assert.Contains("Accedi per continuare", Phone.Item("recyclerview", 0));
            Phone.Tap("btn_right");
            Phone.Type("userEdit", user.user_email);
            Phone.Type("passEdit", "segreta");
            Assert.Contains("@SubTitle \"Idraulico\"", Phone.Tap("loginBtn"));

            // Next with no choice made is refused with the required-field toast.
            Assert.Contains("toast: \"Campo obbligatorio\"", Phone.Tap("Next"));
            Choose(1, 1);
            Choose(2, 1);
            Choose(3, 2);
            // Choosing on the third list opens a fourth, and choosing again on the third removes
            // it along with its entries.
            Assert.Contains("\"Piatto doccia\"", Choose(4, 0));
            Assert.DoesNotContain("\"Piatto doccia\"", Choose(3, 1));
            Phone.Type("MaintenanceNote", "Bagno al primo piano");
            var photos = new[] { Path.GetTempFileName(), Path.GetTempFileName() };
            // ToList runs the Select right away, so each photo is picked and attached in order
            // with marks 0 and 1.
            var bytes = photos.Select((p, i) => { var b = Photo(p, (byte)i); Phone.Tap("Foto"); return b; }).ToList();

            var result = Phone.Tap("Next");
            // The temp files are deleted once Next has sent them.
            Array.ForEach(photos, File.Delete);
            var estimate = Assert.Single(Server.Store.Estimates, e => e.UserId == user.user_id);
            Assert.StartsWith("activity: ServiceRequestResultActivity", result);
            Assert.Contains($"@NrRequestValue \"{estimate.Id}\"", result);
            // The estimate's fields are compared as one tuple, so a failure shows every field at
            // once.
            Assert.Equal((1, "12,122", 2, "Bagno al primo piano"), (estimate.Service, string.Join(",", estimate.Options), estimate.Delivery, estimate.Note));
            Assert.NotEqual(0, estimate.Pro);
            // Each stored image id is looked up in Files, and the bytes must match the photos in
            // the order they were attached.
            Assert.Equal(bytes, estimate.Images.Select(i => Server.Store.Files[i]));
            Assert.StartsWith("activity: MyRequestActivity", Phone.Tap("Close"));

            // No professional offers gardening: the code's dialog, then My requests.
            Phone.Tap("menuBtn");
            Phone.Tap("requestBtn");
            // The fourth service tile is chosen, and with no professional for it Next shows the
            // dialog instead of a result screen.
            Phone.Item("recyclerview", 3);
            Choose(1, 0);
            Choose(2, 0);
            Assert.Contains("Irene Preventivo, nessun centro copre la tua zona", Phone.Tap("Next"));
            Assert.StartsWith("activity: MyRequestActivity", Phone.Tap("btn_left"));
        }

        [Fact]
        public async Task EmergencyIsSentByAGuestThroughFastRegistrationAndSignedIn()
        {
            // A group of three leaves its fourth tile empty: touching it stays on the screen.
            var pest = Server.Store.C.Items.Single(i => i.Name == "Disinfestazione");
            // The item is moved into section 3 only for this block, and finally restores section 2
            // so the shared store stays as the other tests expect, even when an assertion fails.
            pest.Section = 3;
            try
            {
                Phone.Tap("btn_emergency");
                var tiles = Phone.Tap("S2C4_L");
                Assert.StartsWith("activity: EmergencyRequestActivity", tiles);
                Assert.DoesNotContain("crash:", tiles);
            }
            finally
            {
                pest.Section = 2;
            }
            // As a guest the send button offers to register and send in one step.
            Assert.Contains("\"Registrati e invia\"", Phone.Tap("S1C2_L"));
            Assert.Contains("toast: \"Campo obbligatorio\"", Phone.Tap("emergency_picklist_send_btn"));
            Choose(1, 0);
            Phone.Type("emergency_picklist_note", "Presa bruciata");
            var photo = Path.GetTempFileName();
            var bytes = Photo(photo, 5);
            Phone.Tap("emergency_send_foto_btn");
            // A guest's send opens the fast-registration prompt, and its left button accepts it.
            Assert.Contains("Per richiedere un intervento registrati in pochi secondi", Phone.Tap("emergency_picklist_send_btn"));
            Phone.Tap("btn_left");
            // An empty form is refused with the name toast before the server is contacted.
            Assert.Contains("toast: \"Inserisci nome e cognome\"", Phone.Tap("registration_register"));
            Phone.Type("registration_name", "Gino Ospite");
            Phone.Type("registration_address", "Via Po 3");
            Phone.Type("registration_postal_code", "10124");
            Phone.Type("registration_city", "Torino");
            // The server refuses a guest without a mobile number: the refusal is shown.
            Assert.Contains("toast: \"Si è verificato un errore, riprova\"", Phone.Tap("registration_register"));
            Phone.Type("registration_phone", "3209876543");
            Assert.Contains("\"Richiesta inviata\"", Phone.Tap("registration_register"));
            var guest = Server.Store.Users.Single(u => u.user_name == "Gino Ospite");
            Assert.Equal(("guest", "Via Po 3", "10124", "Torino", "3209876543"), (guest.user_type, guest.user_address, guest.user_cap, guest.user_city, guest.user_mobile));
            // The guest's single estimate is found by the new account's id and carries the chosen
            // option, the note and the photo.
            var sos = Assert.Single(Server.Store.Estimates, e => e.UserId == guest.user_id);
            Assert.Equal(("emergent", 6, 61, "Presa bruciata"), (sos.Type, sos.Service, sos.Options.Single(), sos.Note));
            Assert.Equal(bytes, Server.Store.Files[Assert.Single(sos.Images)]);
            Assert.StartsWith("activity: HomeActivity", Phone.Tap("btn_left"));

            // The second half is signed in: the button reads Avanti and the send goes through
            // without registering.
            var user = await Server.SignInAsync("Rita Soccorso");
            Phone.Wait();
            Phone.Tap("btn_emergency");
            Assert.Contains("\"Avanti\"", Phone.Tap("S1C1_L"));
            Assert.Contains("toast: \"Campo obbligatorio\"", Phone.Tap("emergency_picklist_send_btn"));
            Choose(1, 1);
            Phone.Type("emergency_picklist_note", "Tubo rotto in cucina");
            // The same temp path is reused with a new mark, so the second upload's bytes differ
            // from the first.
            bytes = Photo(photo, 7);
            Phone.Tap("emergency_send_foto_btn");
            Assert.Contains("\"Richiesta inviata\"", Phone.Tap("emergency_picklist_send_btn"));
            File.Delete(photo);
            sos = Assert.Single(Server.Store.Estimates, e => e.UserId == user.user_id);
            Assert.Equal((5, 52, "Tubo rotto in cucina"), (sos.Service, sos.Options.Single(), sos.Note));
            Assert.Equal(bytes, Server.Store.Files[Assert.Single(sos.Images)]);
        }

        [Fact]
        public void SosDialsTheEmergencyNumberTheServerGave()
        {
            Phone.Tap("btn_emergency");
            Phone.Tap("SOS");
            var dial = Assert.Single(Phone.ExternalIntents);
            // The expected number is read from the store's settings, so the test follows whatever
            // the server holds.
            Assert.Equal((Intent.ActionDial, "tel:" + Server.Store.C.Settings["emergency_phone_number"]), (dial.Action, dial.DataString));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task EachChoiceAddsItsLevelAndAnEarlierChoiceRemovesTheDeeperOnes(bool emergency)
        {
            // dynamic lets one body drive both view models through the same member names; the cast
            // to object gives the conditional a common type.
            dynamic vm = emergency
                ? (object)new EmergencyRequestPickListModel(new EmergencyRequestItemViewModel(new EmergencyServiceItem { item_id = "1" }), null)
                : new ServiceRequestPicklistsViewModel(new ServiceRequestItemViewModel(new ServiceRequestItem { item_id = "1" }), null);
            var levels = new List<string>();
            // The lock is needed because the events can arrive on another thread while Until reads
            // the count.
            vm.AddRelations += (Action<string, ItemRelations>)((id, r) => { lock (levels) levels.Add($"+{id} {r.item_name} {r.item_relations.Count}"); });
            vm.RemoveRelations += (Action<string>)(id => { lock (levels) levels.Add("-" + id); });
            // The event count is cumulative, so each step names the total it waits for and not
            // just its own events.
            async Task Step(Action choose, int events)
            {
                choose();
                await ServerFixture.Until(() => { lock (levels) return levels.Count == events; });
            }

            await Step(() => vm.GetRelation("1"), 1);
            await Step(() => vm.SelecteRelation("1", "12"), 2);
            await Step(() => vm.SelecteRelation("12", "123"), 3);
            // Choosing again on level 1 removes the deeper levels deepest first (123, then 12) and
            // adds 11, which takes the total from 3 to 6.
            await Step(() => vm.SelecteRelation("1", "11"), 6);
            Assert.Equal(new[] { "+1 Tipo di intervento 3", "+12 Sanitario 3", "+123 Piatto doccia 2", "-123", "-12", "+11 Perdita d'acqua 0" }, levels);
            // The chosen leaf, 11, has no relations, so its entry holds an empty string.
            Assert.Equal(new Dictionary<string, string> { ["1"] = "11", ["11"] = "" }, (Dictionary<string, string>)vm.SelectedRelations);
        }

        [Fact]
        public async Task RequestBodiesCarryTheChosenLevelsTheFirstAddressAndTheNote()
        {
            var user = await Server.SignInAsync("Elena Richiesta");
            // The address is added to the store so that Update finds it; the bodies must carry
            // this first address.
            Server.Store.Addresses.Add(new Address { customer_address_id = 9001, customer_user_id = user.user_id, customer_address = "Via Verdi 2", customer_address_city = "Milano" });
            var quote = new ServiceRequestPicklistsViewModel(new ServiceRequestItemViewModel(new ServiceRequestItem { item_id = "1" }), null) { DeliveryTime = "3", Note = "Secondo piano" };
            quote.SelectedRelations = new Dictionary<string, string> { ["1"] = "12", ["12"] = "121", ["121"] = "" };
            var sos = new EmergencyRequestPickListModel(new EmergencyRequestItemViewModel(new EmergencyServiceItem { item_id = "5" }), null) { Note = "Allagamento in cantina" };
            sos.SelectedRelations = new Dictionary<string, string> { ["5"] = "51", ["51"] = "" };
            quote.Update();
            sos.Update();
            // Both sends need CurrentAddress, which Update fills in asynchronously.
            await ServerFixture.Until(() => quote.CurrentAddress != null && sos.CurrentAddress != null);

            // Within fails the wait on the model's first WhenError; the quotation is sent with no
            // photos.
            await ServerFixture.Within<ServiceRequestResultViewModel>(quote, done => quote.Send(new List<string>(), done));
            await ServerFixture.Within<EmergencyRequestResultViewModel>(sos, done => sos.SendWithLogin(done));
            var sent = Server.Store.Estimates.Where(e => e.UserId == user.user_id).Select(e => (e.Type, e.Service, string.Join(",", e.Options), e.Delivery, e.Note, e.Address));
            // The estimates are expected in send order, and the emergency one has delivery 0
            // because no delivery time is set for it.
            Assert.Equal(new[] { ("normal", 1, "12,121", 3, "Secondo piano", "Via Verdi 2"), ("emergent", 5, "51", 0, "Allagamento in cantina", "Via Verdi 2") }, sent);
        }
    }
}
