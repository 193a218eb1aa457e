/*
 * Runs the documents, home appliances and agenda screens as a user does and checks both what the
 * screens show and what the fixture's server stored. Phone calls return the text of the screen
 * after the action, so assertions read labels, toasts and the opened activity from that text.
 * Helpers sign in through the fixture, open the documents screen, pick dates and seed documents
 * straight into the store. DocumentRuleTests checks the same rules on the view models alone and
 * collects every toast it is sent instead of showing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Android.Device;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.HomeAppliance;
using HouseProject.Core.Screens;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels.Agenda;
using HouseProject.Core.ViewModels.Documents;
using Rx.Core.Views;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device from the start: documents with their reminders, home appliances with their photos,
    /// and the agenda of deadlines and confirmed requests.
    /// </summary>
    public class DocumentTests : DeviceTest
    {
        /// <summary>
        /// Each test starts from a fresh app start, signed out, by way of the DeviceTest
        /// constructor.
        /// </summary>
        public DocumentTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Signs the named user in, then opens the documents screen from the menu. The returned id
        /// is what the store's records carry in their user fields.
        /// </summary>
        async Task<int> OpenDocuments(string name)
        {
            // The user is created and signed in on the server side; Phone.Wait lets the app react
            // to it before any tap.
            var user = await Server.SignInAsync(name);
            Phone.Wait();
            Phone.Tap("menuBtn");
            Phone.Tap("profileView");
            // The second entry of the profile menu must open DocumentsActivity; any other screen
            // stops the test here.
            Assert.StartsWith("activity: DocumentsActivity", Phone.Item("rvMenuChilds", 1));
            return user.user_id;
        }

        /// <summary>
        /// Opens the date field's picker, sets the date and confirms it, returning the screen that
        /// follows so a caller can assert on the list the new date filters.
        /// </summary>
        static string PickDate(string field, string date)
        {
            Phone.Tap(field);
            Phone.Type("datePicker", date);
            return Phone.Tap("btnOk");
        }

        [Fact]
        public async Task DocumentWithRemindersIsAddedFoundAndEdited()
        {
            var user = (await OpenDocuments("Ada Ferri")).ToString();
            Phone.Tap("but_add");
            Phone.Type("descriptionEdt", "Passaporto");
            // The save is refused while the issue date is empty, before any reminder check runs.
            Assert.Contains("toast: \"Inserisci la data di emissione\"", Phone.Tap("sendBtn"));
            PickDate("issueDateEdt", "2024-01-10");
            PickDate("expirationDateEdt", "2027-03-01");
            Phone.Tap("reminderEdt");
            // A first notice of 0 days is refused, as the reminder rule tests also show.
            Phone.Type("firstReminderEdt", "0");
            Assert.Contains("toast: \"Inserisci i giorni del 1° avviso\"", Phone.Tap("sendBtn"));
            Phone.Type("firstReminderEdt", "30");
            Phone.Tap("notificationEdt");
            // Turning the reminder on fills the empty second notice with 1 and checks both
            // channels; the tap on the notification field then leaves e-mail as the only channel,
            // which the stored tuple below reflects.
            Assert.Contains("\"Passaporto\"", Phone.Tap("sendBtn"));
            var stored = Server.Store.Documents.Single(d => d.document_user_id == user);
            // Only the date part of the stored expiry is compared; the first ten characters hold
            // yyyy-MM-dd.
            Assert.Equal(("2027-03-01", "1", "1", "0", "30", "1"), (stored.document_expiration_date[..10], stored.document_reminder,
                stored.document_email, stored.document_notification, stored.document_first_reminder, stored.document_second_reminder));

            // The search matches part of the description without regard to case: "PASS" finds
            // "Passaporto", "patente" does not.
            Assert.DoesNotContain("\"Passaporto\"", Phone.Type("et_search_text", "patente"));
            Assert.Contains("\"Passaporto\"", Phone.Type("et_search_text", "PASS"));
            Phone.Type("et_search_text", "");
            PickDate("et_first_date", "2027-01-01");
            // The date filter keeps the document only while its expiry, 2027-03-01, lies between
            // the two dates: an end of 2027-02-01 drops it.
            Assert.Contains("\"Passaporto\"", PickDate("et_second_date", "2027-12-31"));
            Assert.DoesNotContain("\"Passaporto\"", PickDate("et_second_date", "2027-02-01"));

            PickDate("et_second_date", "2027-12-31");
            // A start of 2027-03-02 drops it and a start of 2027-03-01 keeps it, so a start equal
            // to the expiry still counts.
            Assert.DoesNotContain("\"Passaporto\"", PickDate("et_first_date", "2027-03-02"));
            Assert.Contains("\"Passaporto\"", PickDate("et_first_date", "2027-03-01"));
            // Opening the first row shows the details with the 30-day notice that was saved.
            Assert.Contains("\"30\"", Phone.Item("rv_list", 0));
            Phone.Type("descriptionEdt", "Passaporto di Ada");
            Assert.Contains("\"Passaporto di Ada\"", Phone.Tap("sendBtn"));
            // The edited description must land on the same stored record, so saving from the
            // details updates and does not add.
            Assert.Equal(stored.document_id, Server.Store.Documents.Single(d => d.document_description == "Passaporto di Ada").document_id);
        }

        [Fact]
        public async Task ApplianceWithTwoPhotosIsAddedThenLosesOne()
        {
            var user = await OpenDocuments("Bruno Neri");
            // The radio button switches the screen from documents to home appliances before the
            // add button is used.
            Phone.Check("houseApplianceRadioBtn", true);
            Phone.Tap("btn_add");
            Phone.Tap("Picklist", 1);
            Phone.Item("listDropDown", 1);
            Phone.Tap("Picklist", 2);
            Phone.Item("listDropDown", 0);
            Phone.Type("ModelEditText", "KGN39");
            // The model alone is not enough: the purchase date is the field the save names as
            // missing here.
            Assert.Contains("toast: \"Il campo Data di acquisto è obbligatorio\"", Phone.Tap("SendBtn"));
            PickDate("AcquiredDateEditText", "2023-05-20");
            // A small file under a unique temp name, so parallel runs never share it; it is
            // deleted once both saves are done.
            var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 });
            // Each Pick sets the file that the next photo button tap receives, so two picks and
            // two taps attach two photos.
            Phone.Pick(photo);
            Phone.Tap("btn_foto", 1);
            Phone.Pick(photo);
            Phone.Tap("btn_foto", 1);
            Assert.Contains("toast: \"Creato\"", Phone.Tap("SendBtn"));
            // Saved again on the same screen, the new appliance is updated, not created twice.
            Phone.Type("ModelEditText", "KGN40");
            Assert.Contains("toast: \"Aggiornato\"", Phone.Tap("SendBtn"));
            File.Delete(photo);

            // Going back must show the new appliance in the list with its type from the first
            // picklist and the model of the second save.
            var list = Phone.Back();
            Assert.Contains("@type_lbl \"Frigorifero\"", list);
            Assert.Contains("@model_lbl \"KGN40\"", list);
            var stored = Server.Store.Appliances.Single(a => a.User == user);
            Assert.Equal("2023-05-20", stored.Date);
            // Both photos are stored, one as the invoice and one as the label.
            Assert.All(new[] { stored.Invoice, stored.Label }, name => Assert.NotEmpty(name));

            Phone.Item("recycler_view", 0);
            // Deleting the second photo and saving empties only the label; the invoice stays.
            Phone.Tap("btn_delete", 2);
            Assert.Contains("toast: \"Aggiornato\"", Phone.Tap("SendBtn"));
            Assert.Equal("", stored.Label);
            Assert.NotEmpty(stored.Invoice);
        }

        /// <summary>
        /// Adds a document straight to the server's store, skipping the app, with a fixed issue
        /// date and the expiry given as yyyy-MM-dd.
        /// </summary>
        internal static void AddDocument(ServerFixture server, int user, string description, string expiry) => server.Store.Documents.Add(new Document
        {
            document_id = Guid.NewGuid().ToString("N"), document_user_id = user.ToString(), document_description = description,
            document_date_issue = "2020-01-01 00:00:00", document_expiration_date = expiry + " 00:00:00"
        });

        [Fact]
        public async Task AgendaListsDeadlinesAndConfirmedRequestsAndOpensThem()
        {
            var user = await Server.SignInAsync("Carla Gatti");
            AddDocument(Server, user.user_id, "Bollo auto", "2027-04-01");
            // The request goes through the app's own service so the server assigns its id, found
            // again below by the returned quote_id.
            var quote = await Locator.Current.GetService<IRequestService>().InsertNewEstimate(new EstimateInsertDto
            {
                item_relations = "[{\"2\":\"22\"}]", quote_delivery_time_id = "2", user_id = user.user_id.ToString()
            }).ToTask();
            // Only a confirmed request with an appointment appears in the agenda, so both are set
            // on the stored estimate before the screen opens.
            var estimate = Server.Store.Estimates.Single(e => e.Id.ToString() == quote.data.quote_id);
            (estimate.State, estimate.Appointment) = (St.Confirmed, "2027-05-02 09:30:00");
            Phone.Wait();
            Phone.Tap("menuBtn");
            var agenda = Phone.Tap("agendaView");
            // InRange with 0 as lower bound requires the deadline to be listed and to come before
            // the request: 2027-04-01 sorts before 2027-05-02.
            Assert.InRange(agenda.IndexOf("\"Bollo auto\""), 0, agenda.IndexOf("\"Elettricista\""));
            // The appointment's time shows as "Ore 09:30".
            Assert.Contains("\"Ore 09:30\"", agenda);

            // Searching "ELETTR" keeps the request and drops the document, so the first row then
            // opens the request's details.
            Assert.DoesNotContain("Bollo auto", Phone.Type("edit_search", "ELETTR"));
            var request = Phone.Item("recycler_view", 0);
            Assert.StartsWith("activity: MyRequestDetailActivity", request);
            Assert.Contains("@Subtitle \"Elettricista\"", request);
            Phone.Back();
            Phone.Type("edit_search", "");
            // With the search cleared the document is first again, and opening it shows its
            // details.
            var document = Phone.Item("recycler_view", 0);
            Assert.StartsWith("activity: DocumentDetailsActivity", document);
            Assert.Contains("\"Bollo auto\"", document);
        }
    }

    /// <summary>
    /// The rules of the reminders, of a home appliance's required fields and of the agenda's order and search.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class DocumentRuleTests : IToast
    {
        /// <summary>
        /// The fixture is shared through the collection; these tests use its server only for the
        /// agenda.
        /// </summary>
        readonly ServerFixture _server;
        readonly List<string> _toasts = new List<string>();

        public DocumentRuleTests(ServerFixture server) => _server = server;

        /// <summary>
        /// Toasts are collected so each case can assert which refusal, if any, was shown.
        /// </summary>
        void IToast.ShowMessage(string message, ToastLength duration) => _toasts.Add(message);

        /// <summary>
        /// Rows where the reminder is off are valid whatever the rest holds; otherwise a channel
        /// and two positive day counts are needed. Each refused row expects exactly one toast, the
        /// first failing rule: with both channels and a first notice of 0, only that notice is
        /// named.
        /// </summary>
        [Theory]
        [InlineData(false, false, false, "", "", null)]
        [InlineData(true, true, false, "30", "7", null)]
        [InlineData(true, false, true, "1", "1", null)]
        [InlineData(true, false, false, "30", "7", "Scegli almeno un tipo di avviso")]
        [InlineData(true, true, true, "0", "7", "Inserisci i giorni del 1° avviso")]
        [InlineData(true, false, true, "5", "x", "Inserisci i giorni del 2° avviso")]
        [InlineData(true, true, false, "", "7", "Inserisci i giorni del 1° avviso")]
        public void ReminderNeedsAChannelAndTwoPositiveNotices(bool notice, bool byMail, bool byNotification, string notice1, string notice2, string refusal)
        {
            var reminders = new DocumentDetailNotificationViewModel(this)
            {
                Notice = notice, ByMail = byMail, ByNotification = byNotification, Notice1 = notice1, Notice2 = notice2
            };

            // Validate and IsValid must agree.
            Assert.Equal(refusal == null, reminders.Validate());
            Assert.Equal(refusal == null, reminders.IsValid);
            Assert.Equal(refusal == null ? new string[0] : new[] { refusal }, _toasts);
        }

        [Fact]
        public void TurningTheReminderOnChoosesBothChannelsAndFillsEmptyNotices()
        {
            // The first notice starts empty and the second holds 7, so turning the reminder on
            // shows that only an empty notice is filled, with 1.
            var reminders = new DocumentDetailNotificationViewModel(this) { Notice2 = "7" };
            using (var subscriptions = new CompositeDisposable())
            {
                // The channel and notice updates come from these subscriptions; without this call,
                // setting Notice changes nothing else.
                reminders.SetupReactiveSubscriptions(subscriptions);
                reminders.Notice = true;
                Assert.Equal((true, true, "1", "7"), (reminders.ByMail, reminders.ByNotification, reminders.Notice1, reminders.Notice2));
                reminders.Notice = false;
                Assert.Equal((false, false), (reminders.ByMail, reminders.ByNotification));
            }
        }

        /// <summary>
        /// The first missing field in the order type, brand, date is the only one named; with all
        /// three set the message is empty.
        /// </summary>
        [Theory]
        [InlineData("", "", null, "Tipologia")]
        [InlineData("Forno", "", null, "Marca")]
        [InlineData("Forno", "Bosch", null, "Data di acquisto")]
        [InlineData("Forno", "Bosch", "2023-05-20", null)]
        public void ApplianceNeedsTypeBrandAndDateInThatOrder(string type, string brand, string date, string missing)
        {
            var appliance = new HomeApplianceDetailViewModel(new HomeApplianceDto { home_appliance_id = date == null ? "" : "7", home_appliance_purchase_date = date })
            {
                Type = type, Brand = brand
            };

            var message = appliance.TryValidate(out var isValid);

            Assert.Equal(missing == null, isValid);
            Assert.Equal(missing == null ? "" : string.Format(TGeneral.RequiredFieldFormated, missing), message);
        }

        [Fact]
        public async Task AgendaIsOrderedByDateAndSearchedByName()
        {
            var user = await _server.SignInAsync("Dario Costa");
            // Added in an order unlike their dates, so the check below tells sorting by date apart
            // from insertion order.
            foreach (var (name, date) in new[] { ("Revisione caldaia", "2027-06-01"), ("Passaporto", "2027-02-01"), ("Patente", "2027-09-15") })
                DocumentTests.AddDocument(_server, user.user_id, name, date);
            var agenda = new AgendaViewModel();

            // The assertions run once ServerFixture.Updated completes for the agenda.
            await ServerFixture.Updated(agenda);

            Assert.Equal(new[] { "Passaporto", "Revisione caldaia", "Patente" }, agenda.Model.Select(m => m.Name));
            Assert.All(agenda.Model, m => Assert.Equal(TypeAgenda.Documents, m.Type));
            // "pA" matches without regard to case, keeping the date order: Passaporto (February)
            // before Patente (September).
            Assert.Equal(new[] { "Passaporto", "Patente" }, agenda.Search("pA").Select(m => m.Name));
            Assert.Empty(agenda.Search("bollo"));
        }
    }
}
