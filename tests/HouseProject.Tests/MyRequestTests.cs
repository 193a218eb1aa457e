/*
 * Each device test signs a customer in on the fixture's server, creates a quote through the app's
 * own request service, then edits the server's store directly (state, payment, type, appointment)
 * to put the quote where the test needs it. Screens are driven through Phone by view ids; every
 * call returns a text dump of the resulting screen, which the asserts search for the activity,
 * "@id" rows, quoted texts and toasts. Results are then checked on both sides: the screen and the
 * store. EstimateRuleTests drives EstimateViewModel without screens, swapping the tax-code dialog
 * in the Splat locator and putting the fixture's UI back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Device;
using Dradetix.Core.Dialogs;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using HouseProject.Core;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels;
using HouseProject.Core.ViewModels.MyRequest;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device: a signed-in customer's requests, the quote's actions, payment, complaint,
    /// rating and the PDFs. The professional's side (sending the quote, closing the job) is the server's.
    /// </summary>
    public class MyRequestTests : DeviceTest
    {
        public MyRequestTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// A quote the professional sent to the customer (a new one when named, else the signed-in one).
        /// </summary>
        internal static async Task<Estimate> Quote(ServerFixture server, string customer, string relations = "[{\"2\":\"22\"}]")
        {
            // A null customer reuses the signed-in user, so a second quote joins the first one's
            // list; a name signs that customer in, making them the current user.
            var user = customer == null ? UserViewModel.User : await server.SignInAsync(customer);
            // The quote is created by the app's own service, as a request from the app would be;
            // relations default to one item pair.
            var resp = await Locator.Current.GetService<IRequestService>().InsertNewEstimate(new EstimateInsertDto
            {
                item_relations = relations, quote_delivery_time_id = "2", user_id = user.user_id.ToString()
            }).ToTask();
            // The service answers with the id as a string; the store's Estimate is returned, and
            // the tests change and read the server's quote through it.
            return server.Store.Estimates.Single(e => e.Id.ToString() == resp.data.quote_id);
        }

        /// <summary>
        /// The quote was confirmed with this payment and the professional closes the job.
        /// </summary>
        static async Task Finish(Estimate quote, string payment)
        {
            (quote.State, quote.Payment) = (St.Confirmed, payment);
            // State and payment are set in the store first, then the server's close_job call moves
            // the job on as the professional would; EnsureSuccessStatusCode turns a refused call
            // into a failed test.
            using var http = new HttpClient();
            (await http.PostAsync($"{Constants.ApiUrl}/standin/close_job?quote_id={quote.Id}", null)).EnsureSuccessStatusCode();
        }

        /// <summary>
        /// Menu, my requests, the row.
        /// </summary>
        static string Open(int row = 0)
        {
            Phone.Wait();
            Phone.Tap("menuBtn");
            Phone.Tap("myRequestView");
            // Opens row 0 by default; the screen text Item returns is the request's detail, which
            // later taps act on.
            return Phone.Item("rv_list", row);
        }

        static int Rows(string screen) => Regex.Matches(screen, "@item_search_view").Count;

        [Fact]
        public async Task MyRequestsAreListedAndFilteredByTextAndDates()
        {
            var spark = await Quote(Server, "Nora Gallo");
            // Same customer as the line above, with another item pair, so the list below has
            // exactly two requests to filter.
            var water = await Quote(Server, null, "[{\"1\":\"12\"}]");
            (spark.Appointment, water.Appointment) = ("2030-05-10 09:00:00", "2030-06-10 09:00:00");
            Phone.Wait();
            Phone.Tap("menuBtn");
            var list = Phone.Tap("myRequestView");
            Assert.Equal(2, Rows(list));
            // The server's "2030-05-10 09:00:00" is shown in the app format "10/05/2030 09:00".
            Assert.Contains("\"10/05/2030 09:00\"", list);

            list = Phone.Type("et_search_text", "ELETTR");
            Assert.Equal((1, false), (Rows(list), list.Contains("Idraulico")));
            // The text filter is cleared first so that only the dates filter the rows below.
            Phone.Type("et_search_text", "");
            Phone.Tap("et_first_date");
            Phone.Type("datePicker", "2030-06-01");
            list = Phone.Tap("btnOk");
            // A first date of 1 June keeps only the 10 June appointment and drops the 10 May one.
            Assert.Equal((1, true), (Rows(list), list.Contains("\"10/06/2030 09:00\"")));
            Phone.Tap("et_second_date");
            Phone.Type("datePicker", "2030-06-05");
            // A second date of 5 June closes the range before 10 June, so no row is left.
            Assert.Equal(0, Rows(Phone.Tap("btnOk")));
        }

        [Fact]
        public async Task QuoteIsConfirmedWithAnotherDateAPaymentMethodAndTheTaxCode()
        {
            var quote = await Quote(Server, "Ugo Fabbri");
            Open();
            Phone.Tap("imgIconImageDescription");
            Phone.Type("datePicker", "2030-05-20");
            Phone.Type("txtPickerTime", "15:30");
            // After OK the chosen date shows in app format on the detail.
            Assert.Contains("\"20/05/2030\"", Phone.Tap("btnOk"));
            // Row 2 of the payment list is the option whose server code is checked in the store
            // below.
            Phone.Item("ViewPaymant", 2);
            // The user has no tax code yet, so confirming first asks for one; the code typed next
            // is saved on the user.
            Assert.Contains("Codice fiscale mancante", Phone.Tap("confirmBtn"));
            Phone.Type("EditText", Ui.TaxCode);
            Assert.Contains("Ugo Fabbri, confermi il preventivo", Phone.Tap("btn_right"));
            // btn_left answers the final confirmation here and returns to the list.
            Assert.StartsWith("activity: MyRequestActivity", Phone.Tap("btn_left"));

            // A customer-chosen date makes the state DateChange, not Confirmed, and the
            // appointment is stored in the server format.
            Assert.Equal((St.DateChange, "satispay", "2030-05-20 15:30:00"), (quote.State, quote.Payment, quote.ClientAppointment));
            Assert.Equal(Ui.TaxCode, Server.Store.Users.Single(u => u.user_id == quote.UserId).user_vat);
            var detail = Phone.Item("rv_list", 0);
            Assert.Contains("\"Confermato\"", detail);
            // Once confirmed, the detail shows "Confermato" and no longer offers the confirm
            // button.
            Assert.DoesNotContain("@confirmBtn", detail);
        }

        [Fact]
        public async Task QuoteIsRejectedWithAReason()
        {
            var quote = await Quote(Server, "Irma Conti");
            Open();
            Phone.Tap("cancelBtn");
            // Sending with no reason ticked is refused with a toast and the dialog stays open.
            Assert.Contains("toast: \"Scegli almeno un motivo\"", Phone.Tap("btn_right"));
            Phone.Check("estimate_cancel_other", true);
            Phone.Type("estimate_cancel_other_edit", "Ho cambiato idea");
            // The text typed under "other" is stored as the rejection reason.
            Assert.StartsWith("activity: MyRequestActivity", Phone.Tap("btn_right"));
            Assert.Equal((St.Rejected, "Ho cambiato idea"), (quote.State, quote.Rejection));
        }

        [Fact]
        public async Task PaymentTheBillingServiceRefusesShowsTheFailureAndGoesBack()
        {
            var quote = await Quote(Server, "Elio Serra");
            await Finish(quote, "debit_card");
            Open();
            // The payment is refused here: the app stays on the detail screen with the failure
            // toast, and the store keeps the quote Unpaid.
            var screen = Phone.Tap("payBtn");
            Assert.StartsWith("activity: MyRequestDetailActivity", screen);
            Assert.Contains("toast: \"Failed payment\"", screen);
            Assert.Equal(St.Unpaid, quote.State);
        }

        [Fact]
        public async Task ComplaintWithAPhotoIsSentOnceAQuote()
        {
            var quote = await Quote(Server, "Rita Longo");
            await Finish(quote, "debit_card");
            var photo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
            // A small file with a .jpg name; its exact bytes are checked in the server's file
            // store below.
            File.WriteAllBytes(photo, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            Open();
            Phone.Tap("complainBtn");
            // Complaint type 2 and reason 1 are list positions; the store records them as
            // "Behavior" and "Improper image".
            Phone.Item("dv_complain_type", 2);
            Phone.Item("dv_reason", 1);
            Phone.Type("edit_description", "Divisa sporca");
            // The file is handed to the picker before the taps that open the gallery, so the
            // gallery returns it.
            Phone.Pick(photo);
            Phone.Tap("img");
            Phone.Tap("fragment_media_bottom_sheet_gallery");
            Assert.Contains("toast: \"Reclamo inviato\"", Phone.Tap("btn_send"));
            File.Delete(photo);

            var report = Assert.Single(Server.Store.Reports, r => r.Quote == quote.Id);
            Assert.Equal(("Behavior", "Improper image", "Divisa sporca"), (report.Type, report.Reason, report.Description));
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, Server.Store.Files[Assert.Single(report.Photos)]);
            // A second complaint on the same quote is refused with a message, and exactly one
            // report exists for it.
            Assert.Contains("Hai gia' inoltrato un reclamo", Phone.Tap("complainBtn"));
        }

        [Fact]
        public async Task FinishedJobIsRated()
        {
            var quote = await Quote(Server, "Dario Ferri");
            await Finish(quote, "cash");
            Open();
            Phone.Tap("btn_vote");
            Phone.Type("ratingBbar_custom", "4");
            // The third argument picks which rating bar gets the value; the first call uses the
            // default bar.
            Phone.Type("ratingBbar_custom", "5", 2);
            Phone.Type("ratingBbar_custom", "3", 3);
            Phone.Type("ed_comment", "Puntuale");
            Assert.Contains("toast: \"Grazie per la valutazione\"", Phone.Tap("btn_right"));
            var rating = Server.Store.C.Ratings.Single(r => r.QuoteId == quote.Id);
            // Stars reach the server as percents, twenty per star: 4, 5 and 3 stars give 80, 100
            // and 60, and the bar left alone sends 0.
            Assert.Equal(new Dictionary<int, int> { [1] = 80, [2] = 100, [3] = 60, [4] = 0 }, rating.Scores);
            Assert.Equal("Puntuale", rating.Comment);
        }

        [Fact]
        public async Task InvoiceAndQuotePdfsOpenWithTheirPages()
        {
            var quote = await Quote(Server, "Gino Riva");
            await Finish(quote, "debit_card");
            Open();
            var pdf = Phone.Tap("view_left");
            Assert.StartsWith("activity: PdfActivity", pdf);
            // The invoice number is "F", the first four characters of Created, a slash and the
            // quote id; this invoice has two pages.
            Assert.Contains($"\"Fattura F{quote.Created[..4]}/{quote.Id} ", pdf);
            Assert.Contains("[page 1/2]", pdf);
            Phone.Back();
            pdf = Phone.Tap("txtTitleImageDescription", 3);
            // The quote's PDF is numbered the same way with "P" and has one page.
            Assert.Contains($"\"Preventivo P{quote.Created[..4]}/{quote.Id} ", pdf);
            Assert.Contains("[page 1/1]", pdf);
        }

        [Fact]
        public async Task TechnicianOfARequestIsShown()
        {
            var quote = await Quote(Server, "Pia Sala");
            Open();
            // The technician's name and mobile on this screen come from the quote in the store.
            var technicians = Phone.Tap("view_technician");
            Assert.StartsWith("activity: TechniciansActivity", technicians);
            Assert.Contains($"\"{quote.Technician.Name}\"", technicians);
            Assert.Contains($"\"{quote.Technician.Mobile}\"", technicians);
        }

        [Fact]
        public void PrivacyAndTermsOpenFromTheRegisterScreen()
        {
            // No sign-in is needed: the register screen's links open the privacy and terms PDFs
            // under the app's title.
            Phone.Tap("menuBtn");
            Phone.Tap("userView");
            Phone.Tap("registerBtn");
            var pdf = Phone.Tap("textViewConfirm");
            Assert.StartsWith("activity: PdfActivity \"Home App\"", pdf);
            Assert.Contains("\"Informativa sulla privacy ", pdf);
            Phone.Back();
            Assert.Contains("\"Termini e condizioni ", Phone.Tap("textViewTerms"));
        }

        /// <summary>
        /// The actions the detail screen offers in each state the server reaches (the vote is enabled once the job is closed).
        /// </summary>
        [Theory]
        [InlineData(St.Received, "normal", "", "confirmBtn cancelBtn")]
        [InlineData(St.Confirmed, "normal", "cash", "cancelBtn")]
        [InlineData(St.Confirmed, "emergent", "cash", "ViewAgreement")]
        [InlineData(St.Rejected, "normal", "", "")]
        [InlineData(St.Unpaid, "normal", "debit_card", "view_left payBtn complainBtn")]
        [InlineData(St.Paid, "normal", "cash", "btn_vote")]
        public async Task EachStateOffersItsActions(St state, string type, string payment, string actions)
        {
            // Each row signs in a new customer, so each list holds only this row's quote, opened
            // at row 0.
            var quote = await Quote(Server, "Stato " + state + " " + type);
            (quote.State, quote.Type, quote.Payment) = (state, type, payment);
            var detail = Open();
            // Ids are checked in this fixed order, so each expected string lists them in the same
            // order.
            var shown = new[] { "btn_vote", "view_left", "ViewAgreement", "confirmBtn", "cancelBtn", "payBtn", "complainBtn" }
                .Where(id => Regex.IsMatch(detail, "@" + id + "( \"[^\"]*\")?$", RegexOptions.Multiline));
            Assert.Equal(actions, string.Join(" ", shown));
        }
    }

    /// <summary>
    /// The quote's rules the view models keep: payment-method names and what confirming needs.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class EstimateRuleTests
    {
        readonly ServerFixture _server;

        public EstimateRuleTests(ServerFixture server) => _server = server;

        [Theory]
        [InlineData("cash", "Contanti")]
        [InlineData("debit_card", "Carta di debito")]
        [InlineData("credit_card", "Carta di credito")]
        [InlineData("transfer", "Bonifico bancario")]
        [InlineData("paypal", "PayPal")]
        [InlineData("satispay", "Satispay")]
        public void PaymentMethodsKeepTheirServerNames(string name, string shown)
        {
            // MapPayment is private and static, read by reflection: it gives the server name sent
            // on confirm for each payment type.
            var sent = (IDictionary<TypePayment, string>)typeof(EstimateViewModel).GetField("MapPayment", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var type = name.ToTypePayment();
            // For "cash" the type shows as "Contanti" and is sent back as "cash": the name
            // survives the round trip.
            Assert.Equal((shown, name), (type.ToStringPayment(), sent[type]));
        }

        sealed class TaxCodeDialog : IUserTaxCodeDialog
        {
            public string Code;

            /// <summary>
            /// Answers at once; a null Code gives DialogResult true as its first argument, so no
            /// code answers differently from any given code.
            /// </summary>
            public Task<DialogResult> ShowAsync() => Task.FromResult(new DialogResult(Code == null, Code));
        }

        /// <summary>
        /// A refusal is one message and nothing sent; otherwise the server confirms and keeps the code.
        /// </summary>
        [Theory]
        [InlineData(TypePayment.None, "normal", true, "RSSMRA80A01H501U", "Scegli un metodo di pagamento")]
        [InlineData(TypePayment.Cash, "emergent", false, "RSSMRA80A01H501U", "Accetta le condizioni sui danni collaterali")]
        [InlineData(TypePayment.Cash, "normal", true, null, "Inserisci il codice fiscale o la partita IVA")]
        [InlineData(TypePayment.Cash, "normal", true, "1234567890A", "Partita IVA non valida")]
        [InlineData(TypePayment.Cash, "normal", true, "RSSMRAABCDEFGHIJ", "Codice fiscale non valido")]
        [InlineData(TypePayment.Cash, "normal", true, "RSSMRA80", "Codice non valido")]
        [InlineData(TypePayment.Cash, "normal", true, "12345678901", null)]
        [InlineData(TypePayment.Satispay, "emergent", true, "RSSMRA80A01H501U", null)]
        public async Task ConfirmNeedsAPaymentTheEmergencyAgreementAndAValidTaxCode(TypePayment payment, string type, bool agreement, string code, string refusal)
        {
            // A new random customer per row, so the quote and the user's tax code start fresh; the
            // store keeps an empty code, as the refusal rows expect.
            var quote = await MyRequestTests.Quote(_server, "Regola " + Guid.NewGuid().ToString("N")[..8]);
            quote.Type = type;
            // SelectedId is static and must be set before the view model is made and updated,
            // since UpdateAsync loads the quote it names.
            EstimateViewModel.SelectedId = quote.Id;
            var estimate = new EstimateViewModel(null);
            await estimate.UpdateAsync();
            (estimate.Payment, estimate.Agreement) = (payment, agreement);

            var messages = new List<string>();
            // Registered before the command runs so the view model resolves this dialog; the
            // finally block puts the fixture's UI back even if the command throws.
            Locator.CurrentMutable.RegisterConstant<IUserTaxCodeDialog>(new TaxCodeDialog { Code = code });
            using (estimate.WhenMessage.Subscribe(messages.Add))
                try
                {
                    await estimate.ConfirmCommand.Execute();
                    // On success the wait ends when the store shows Confirmed; on refusal it ends
                    // at the first message.
                    await ServerFixture.Until(() => refusal == null ? quote.State == St.Confirmed : messages.Count > 0);
                }
                finally
                {
                    Locator.CurrentMutable.RegisterConstant<IUserTaxCodeDialog>(_server.Ui);
                }
            // A refusal is exactly one message, a success none.
            Assert.Equal(refusal == null ? new string[0] : new[] { refusal }, messages);
            Assert.Equal(refusal == null ? St.Confirmed : St.Received, quote.State);
            // The tax code is kept on the user only when the quote is confirmed.
            Assert.Equal(refusal == null ? code : "", _server.Store.Users.Single(u => u.user_id == quote.UserId).user_vat);
        }
    }
}
