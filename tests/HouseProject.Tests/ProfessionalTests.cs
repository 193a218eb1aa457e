/*
 * Drives the Android app on a device against the server fixture and checks what the screens show
 * about professionals. Each test signs a fresh user in, moves through the menu to professionals,
 * comments, votes, technicians or the chat, and compares the result with the server's Store. Each
 * screen comes back as a text dump, with views as '@id "text"' and rating bars as '[rating n]', so
 * Texts and a few regexes read values from it. Profile and OpenRossi start from the menu button,
 * so they run only after SignIn. The last tests call the comments view model and the rating bar
 * view directly, and two nested fakes play the WebView's upload callback and permission request.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Device;
using Android.Webkit;
using HouseProject.Core;
using HouseProject.Core.Dto;
using HouseProject.Core.Dto.User;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels.Professionals;
using HouseProject.Droid;
using HouseProject.Droid.Views;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device from the start: the professionals (Menu, Profile, centers), their comments, votes and
    /// technicians, and the chat; then the comment paging and the stars the rating bar shows.
    /// </summary>
    public class ProfessionalTests : DeviceTest
    {
        /// <summary>
        /// The only resource PageRequest asks for; the chat's own origin is expected to be granted
        /// exactly this array.
        /// </summary>
        static readonly string[] Camera = { "android.webkit.resource.VIDEO_CAPTURE" };

        public ProfessionalTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Registers and signs the user in through the server fixture, then lets the phone settle
        /// before the caller's first tap.
        /// </summary>
        async Task<UserDetailDto> SignIn(string name)
        {
            var user = await Server.SignInAsync(name);
            Phone.Wait();
            return user;
        }

        /// <summary>
        /// A request for a plumber, so the user has a professional and a technician (the server picks both).
        /// </summary>
        async Task<Estimate> Request(UserDetailDto user)
        {
            // The relation pairs list item 1 with option 12, the same pair that becomes the
            // Idraulico service in RequestTests; no images are sent.
            await Locator.Current.GetService<IRequestService>().InsertNewEstimate(new EstimateInsertDto
            {
                item_relations = "[{\"1\":\"12\"}]", quote_delivery_time_id = "2", user_id = user.user_id.ToString(), quote_images = new string[0]
            }).ToTask();
            // Single fails if the user has more than one estimate, so each test makes at most one
            // request per user.
            return Server.Store.Estimates.Single(e => e.UserId == user.user_id);
        }

        /// <summary>
        /// Opens an entry of the menu's Profile group, expanding the group unless it still is.
        /// </summary>
        static string Profile(int entry)
        {
            // Tap returns the screen after the tap; profileView is tapped only when the group's
            // child list is missing, so a group left expanded is not toggled shut.
            if (!Phone.Tap("menuBtn").Contains("@rvMenuChilds"))
                Phone.Tap("profileView");
            // Entries are zero-based: 2 opens the professionals list and 3 the chat contacts.
            return Phone.Item("rvMenuChilds", entry);
        }

        /// <summary>
        /// The list is ordered by name for a user with no province: the third is Idraulica Rossi (id 101).
        /// </summary>
        static string OpenRossi()
        {
            Profile(2);
            // Relies on the name order checked in the first test: index 2 of the list is the
            // professional with id 101.
            return Phone.Item("recycler_view", 2);
        }

        static string[] Texts(string screen, string id) =>
            Regex.Matches(screen, "@" + id + " \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();

        /// <summary>
        /// Views and WebView callbacks belong to the UI thread, so the action is posted there; the
        /// wait lets it finish before the screen is read.
        /// </summary>
        static string OnUi(Action action)
        {
            Phone.TopActivity.RunOnUiThread(action);
            Phone.Wait();
            return Phone.Screen();
        }

        [Fact]
        public async Task ProfessionalsComeFromTheServerAndOneShowsItsDetailsAndServices()
        {
            await SignIn("Viola Centri");
            var list = Profile(2);
            Assert.StartsWith("activity: ProfessionalsActivity", list);
            // Ordinal order, the order the list uses for a user with no province.
            Assert.Equal(Server.Store.C.Professionals.Select(p => p.Name).OrderBy(n => n, StringComparer.Ordinal), Texts(list, "textName"));

            var detail = Phone.Item("recycler_view", 2);
            Assert.StartsWith("activity: ProfessionalDetailActivity \"Idraulica Rossi\"", detail);
            // Its three votes average 84 of 100: 4.2 stars, shown in half stars.
            Assert.Contains("@value_percent \"84%\"", detail);
            // 4.2 is nearer 4 than 4.5, so the bar holds 4, while a score of 85 gives 4.5 in the
            // last test.
            Assert.Contains("@ratingBbar_custom [rating 4]", detail);
            Assert.Equal(new[] { "Idraulico", "Idraulico urgente" }, Texts(detail, "textName"));
            Assert.Contains("\"Lun-Ven 8:00-18:00\"", detail);
        }

        [Fact]
        public async Task CommentsShowTheFirstPageAndTheRestAtTheEndOfTheList()
        {
            await SignIn("Ugo Commenti");
            OpenRossi();
            var comments = Phone.Tap("button_comments");
            // The title carries the total, 23, although one page holds only 20.
            Assert.StartsWith("activity: CommentsActivity \"Commenti dei clienti(23)\"", comments);
            // All 23 comments of id 101, newest first, so the dump must also include those loaded
            // after the first page.
            Assert.Equal(Server.Store.C.Comments.Where(c => c.Professional == 101).OrderByDescending(c => c.Created).Select(c => c.Text),
                Texts(comments, "tv_message"));
        }

        [Fact]
        public async Task VoteBreakdownShowsEachVotersStars()
        {
            await SignIn("Ada Voti");
            OpenRossi();
            var votes = Phone.Tap("button_vote");
            Assert.StartsWith("activity: VoteActivity", votes);
            Assert.Equal(new[] { "Giulia Conti", "Andrea Galli", "Sara Fontana" }, Texts(votes, "txtName"));
            // Their totals: 93, 67 and 93 of 100.
            Assert.Equal(new[] { "4.5", "3.5", "4.5" }, Regex.Matches(votes, @"\[rating ([\d.]+)\]").Select(m => m.Groups[1].Value));
        }

        [Fact]
        public async Task TechniciansOfAProfessionalAndTheRequestsOwnExpanded()
        {
            var user = await SignIn("Ivo Tecnici");
            // The server picks the technician, so the test reads it from the stored estimate
            // rather than choosing one.
            var technician = (await Request(user)).Technician;
            Phone.Tap("menuBtn");
            Phone.Tap("myRequestView");
            // Opens the user's only request, which then offers its own technician.
            Phone.Item("rv_list", 0);
            var own = Phone.Tap("view_technician");
            Assert.StartsWith("activity: TechniciansActivity", own);
            // The request's own technician shows contact details, the mobile number and then the
            // description.
            Assert.Equal(new[] { technician.Mobile, technician.Description }, Texts(own, "txtTextView"));

            // Two backs leave the technicians screen and the request before the menu is used
            // again.
            Phone.Back();
            Phone.Back();
            OpenRossi();
            var all = Phone.Tap("button_techniques");
            Assert.Equal(new[] { "Luca Rossi", "Marco Neri" }, Texts(all, "txtName"));
            // The professional's full list shows names only: no lyInfo view appears on it.
            Assert.DoesNotContain("@lyInfo", all);
        }

        [Fact]
        public async Task ChatOpensTheServersPageFromTheDetailsAndFromTheChatMenu()
        {
            var user = await SignIn("Lia Chat");
            var quote = await Request(user);
            var pro = quote.Pro;
            // The expected WebView line: the chat URL with the signed-in user as sender and the
            // given receiver, titled Chat.
            string Page(int receiver) => $"@WebView [url {Constants.ChatUrl}?sender_id={user.user_id}&receiver_id={receiver}] \"Chat\"";

            var contacts = Profile(3);
            Assert.StartsWith("activity: ChatMenuActivity", contacts);
            // The chat contacts are the professionals of the user's requests, here only the one
            // the server picked for the plumber request.
            Assert.Equal(new[] { Server.Store.C.Professionals.Single(p => p.Id == pro).Name }, Texts(contacts, "bt_menu_text_view"));
            // Its entry opens the chat page with that professional as receiver.
            Assert.Contains(Page(pro), Phone.Item("RecyclerView", 0));
            Phone.Back();
            Phone.Back();

            OpenRossi();
            Assert.Contains(Page(101), Phone.Tap("button_chat"));
            // A push naming the estimate arrives while the chat is open; its positive button is
            // expected to open the request's detail.
            Phone.Push("{\"title\":\"Preventivo\",\"body\":\"Apri\",\"additionalData\":{\"estimate_id\":\"" + quote.Id + "\"}}");
            Assert.StartsWith("activity: MyRequestDetailActivity", Phone.Tap("positive"));
            // Back from the detail returns to the same chat page with receiver 101.
            Assert.Contains(Page(101), Phone.Back());
        }

        /// <summary>
        /// The device runs no script, so the test plays the page: it asks for a file to upload and for the camera.
        /// </summary>
        [Fact]
        public async Task ChatPageGetsThePickedImageAndTheCameraOnlyOnItsOwnOrigin()
        {
            await SignIn("Noa Pagina");
            OpenRossi();
            Phone.Tap("button_chat");
            var web = Phone.TopActivity.FindViewById<WebView>(Resource.Id.WebView);
            var photo = Path.GetTempFileName();
            // Sets the file the phone returns from the next chooser; the file is deleted once the
            // chooser has answered.
            Phone.Pick(photo);
            var picked = new Upload();
            // The page asks without chooser parameters, hence the null.
            var screen = OnUi(() => web.WebChromeClient.OnShowFileChooser(web, picked, null));
            File.Delete(photo);
            Assert.Contains("intent: chooser \"File Chooser\" android.intent.action.GET_CONTENT type=image/*", screen);
            // The callback receives an array holding the picked file's Uri, which prints as a
            // bracketed list.
            Assert.Equal("[" + Android.Net.Uri.FromFile(new Java.IO.File(photo)) + "]", picked.Value?.ToString());
            var none = new Upload();
            // No file is set this time, so the chooser returns nothing; the callback is still
            // called, with null.
            OnUi(() => web.WebChromeClient.OnShowFileChooser(web, none, null));
            Assert.True(none.Called);
            Assert.Null(none.Value);

            var chat = new PageRequest(Constants.ChatUrl);
            // Same URL on port 1: a different origin, which is expected to be denied.
            var other = new PageRequest(new UriBuilder(Constants.ChatUrl) { Port = 1 }.Uri.AbsoluteUri);
            OnUi(() =>
            {
                web.WebChromeClient.OnPermissionRequest(chat);
                web.WebChromeClient.OnPermissionRequest(other);
            });
            Assert.Equal(Camera, chat.Granted);
            // Deny sets an empty array, so Empty tells a denial apart from a request left
            // untouched, whose Granted stays null.
            Assert.Empty(other.Granted);
        }

        [Fact]
        public async Task CommentsPageTwentyFromThePositionAndFinishOncePastTheTotal()
        {
            // SelectedId is static and must hold the professional before the view model is built
            // and loads.
            ProfessionalViewModel.SelectedId = "101";
            var comments = new CommentsViewModel();
            async Task<int> Page(int position)
            {
                comments.PositionList = position;
                // The first page is awaited from a subscription taken before LoadMore, so a page
                // emitted at once is not missed.
                var page = comments.WhenItemLoad.FirstAsync().ToTask();
                comments.LoadMore();
                return (await page).Count;
            }

            Assert.Equal((20, 23, false), (await Page(0), comments.TotalItem, comments.IsFinish));
            // From position 20 only the remaining 3 of 23 come back, and AllItems adds them to the
            // first 20.
            Assert.Equal((3, 23, false), (await Page(20), comments.AllItems.Count, comments.IsFinish));
            // A position of 40 is past the total of 23, so IsFinish turns true without another
            // load.
            comments.PositionList = 40;
            Assert.True(comments.IsFinish);
        }

        /// <summary>
        /// Scores are out of 100; the bar shows them as stars, rounded to the half star.
        /// </summary>
        [Theory]
        [InlineData(0, 0f)]
        [InlineData(67, 3.5f)]
        [InlineData(85, 4.5f)]
        [InlineData(100, 5f)]
        public void RatingBarShowsAScoreAsHalfStars(int score, float stars)
        {
            // Starts at -1 so the assertion fails if the UI action never ran.
            var shown = -1f;
            // The setter turns a score out of 100 into stars: 67 is 3.35, shown as 3.5; 85 is
            // 4.25, shown as 4.5.
            OnUi(() => shown = new RatingBarView(Phone.TopActivity) { Rating = score }.Rating);
            Assert.Equal(stars, shown);
        }

        /// <summary>
        /// Records whether, and with what, the WebView's chooser called back; Called separates a
        /// null answer from no answer at all.
        /// </summary>
        sealed class Upload : IValueCallback
        {
            public bool Called { get; private set; }

            public Java.Lang.Object Value { get; private set; }

            public void OnReceiveValue(Java.Lang.Object value) => (Called, Value) = (true, value);
        }

        /// <summary>
        /// A permission request with a fixed origin that always asks for the camera and records the
        /// answer in Granted.
        /// </summary>
        sealed class PageRequest : PermissionRequest
        {
            public PageRequest(string origin) => Origin = Android.Net.Uri.Parse(origin);

            public override Android.Net.Uri Origin { get; }

            public string[] Granted { get; private set; }

            public override string[] GetResources() => Camera;

            public override void Grant(string[] resources) => Granted = resources;

            public override void Deny() => Granted = new string[0];
        }
    }
}
