/*
 * Device tests for offers, the notifications list and pushes, then a theory on how
 * NotifactionFactory reads a push payload. Phone.Push hands a JSON payload to the device and
 * returns the screen that follows. With the app in front, a push raises a dialog titled with the
 * push's title, and its positive button opens the screen the payload's key chooses; with no
 * activity, the screen opens at once over home. Pushes that name an alert raise no dialog and are
 * logged on the server.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Threading.Tasks;
using System.Reflection;
using System.Threading.Tasks;
using Android.Device;
using Android.OS;
using HouseProject.Core.Dto;
using HouseProject.Core.Models.Notifications;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels.Offers;
using HouseProject.Droid.Activities.Offers;
using Newtonsoft.Json;
using Server;
using Splat;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device: offers, the notifications list and push notifications; then the rules that turn a push
    /// payload into a notification and route it in the foreground and the background.
    /// </summary>
    public class OfferNotificationTests : DeviceTest
    {
        /// <summary>
        /// The offer screen keeps one view model a process; each start here is a new process, so it is made again on
        /// the new UI thread.
        /// </summary>
        public OfferNotificationTests(ServerFixture server) : base(server)
        {
            // Posted to the main looper so the view model is made on the UI thread of the process
            // just started; the private static property is set by reflection.
            new Handler(Looper.MainLooper).Post(() => typeof(OfferDetailsActivity).GetProperty("ViewModel", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new OfferDetailsViewModel()));
            // Lets the posted work run before the test's first tap.
            Phone.Wait();
        }

        /// <summary>
        /// The title is pasted in unescaped and data as raw JSON, so data must be a valid JSON
        /// value; the body is always "Apri".
        /// </summary>
        static string Push(string title, string data) => Phone.Push("{\"title\":\"" + title + "\",\"body\":\"Apri\",\"additionalData\":" + data + "}");

        [Fact]
        public async Task OfferIsRequestedFromItsDetailsOnceLoggedIn()
        {
            Assert.Contains("Pareti come nuove", Phone.Tap("btn_promotions"));
            Assert.Contains("Sconto del 20% sulla sostituzione della caldaia.", Phone.Item("recycler_view", 0));
            // As a guest, asking for the offer calls for a login; btn_left closes that prompt
            // without opening the login.
            Assert.Contains("Accedi per continuare", Phone.Tap("btn_next"));
            Phone.Tap("btn_left");

            var user = await Server.SignInAsync("Sara Viola");
            var result = Phone.Tap("btn_next");
            Assert.StartsWith("activity: ServiceRequestResultActivity", result);
            // After sign-in the same button sends the request: exactly one quote for this user, in
            // Received state, its id shown as the request number.
            var quote = Assert.Single(Server.Store.Estimates, e => e.UserId == user.user_id);
            Assert.Contains("@NrRequestValue \"" + quote.Id + "\"", result);
            Assert.Equal(St.Received, quote.State);
        }

        [Fact]
        public async Task ExpandedNotificationIsMarkedReadOnTheServer()
        {
            var user = await Server.SignInAsync("Elena Grigi");
            Phone.Tap("menuBtn");
            Phone.Tap("profileView");
            // Row 4 of the profile menu opens the notifications list, where a closed row shows
            // only the title.
            var list = Phone.Item("rvMenuChilds", 4);
            Assert.StartsWith("activity: NotificationsActivity", list);
            Assert.Contains("\"Benvenuto\"", list);
            Assert.DoesNotContain("il tuo account è pronto", list);

            // Expanding a row shows its body and marks it read: one view on the server and the
            // bell_off image.
            var expanded = Phone.Item("recycler_view", 0);
            Assert.Contains("\"Ciao Elena Grigi, il tuo account è pronto.\"", expanded);
            Assert.Contains("[image bell_off]", expanded);
            Assert.Equal(1, Server.Store.Notifications.Single(n => n.Receiver == user.user_id).web_push_notification_receiver_nr_views);
        }

        [Fact]
        public async Task EachPushAsksThenOpensItsScreenAndAPlainOneShowsOnHome()
        {
            var user = await Server.SignInAsync("Luca Neri");
            var quote = await Locator.Current.GetService<IRequestService>().InsertNewEstimate(new EstimateInsertDto
            {
                item_relations = "[{\"2\":\"22\"}]", quote_delivery_time_id = "2", user_id = user.user_id.ToString()
            }).ToTask();
            // Added straight to the store with the id the document push names below.
            Server.Store.Documents.Add(new Document { document_id = "9001", document_user_id = user.user_id.ToString(), document_description = "Patente di guida" });
            Phone.Wait();

            foreach (var (data, screen, shown) in new[]
            {
                ("{\"estimate_id\":\"" + quote.data.quote_id + "\"}", "MyRequestDetailActivity", "Elettro Bianchi"),
                ("{\"document_id\":\"9001\"}", "DocumentDetailsActivity", "Patente di guida"),
                ("{\"promotion_id\":\"2\"}", "OfferDetailsActivity", "Pareti come nuove"),
                ("{\"sender_id\":\"101\"}", "ChatActivity", "receiver_id=101"),
            })
            {
                // The push title is the screen's name here, so the dialog's title shows which case
                // is running.
                Assert.Contains("@alertTitle \"" + screen + "\"", Push(screen, data));
                var opened = Phone.Tap("positive");
                Assert.StartsWith("activity: " + screen, opened);
                // For the chat push, the opened screen shows the sender id as receiver_id.
                Assert.Contains(shown, opened);
                Phone.Back();
            }

            // An alert push raises no dialog; the server logs a reading date for that alert.
            Assert.DoesNotContain("dialog:", Push("Avviso", "{\"alert_id\":\"77\"}"));
            Assert.Contains(Server.Store.PushLog, p => p.AlertId == "77" && p.Field == "notification_reading_date");

            // A payload with only an image is a plain notification, shown on home with its title
            // and image.
            var plain = Push("Buone feste", "{\"notification_image\":\"auguri.jpg\"}");
            Assert.StartsWith("activity: HomeActivity", plain);
            Assert.Contains("@tv_title \"Buone feste\"", plain);
            Assert.Contains("[image auguri.jpg]", plain);
        }

        [Fact]
        public async Task ForegroundPushWaitsForTheUserAndBackgroundPushOpensOverHome()
        {
            await Server.SignInAsync("Marta Azzurri");
            Phone.Wait();
            Assert.Contains("@alertTitle \"Offerta\"", Push("Offerta", "{\"promotion_id\":\"2\"}"));
            // The negative button only closes the dialog, leaving home as it was.
            var declined = Phone.Tap("negative");
            Assert.StartsWith("activity: HomeActivity", declined);
            Assert.DoesNotContain("dialog:", declined);

            // Back from the home screen leaves the app with no activity: the process lifecycle stops.
            Assert.Equal("activity: none", Phone.Back().Trim());
            // With no activity, the push opens its screen without asking, and Back from it lands
            // on home.
            var opened = Push("Offerta", "{\"promotion_id\":\"2\"}");
            Assert.StartsWith("activity: OfferDetailsActivity", opened);
            Assert.DoesNotContain("dialog:", opened);
            Assert.StartsWith("activity: HomeActivity", Phone.Back());
        }

        /// <summary>
        /// The rows trace the key order: alert_id wins over sender_id, sender_id over estimate_id,
        /// then document_id, promotion_id and video_call; anything else is NORMAL, and a null
        /// payload gives no notification. A non-numeric sender_id gives id 0, and a numeric
        /// estimate_id reads like a string one.
        /// </summary>
        [Theory]
        [InlineData("null", (NType)0, null, null)]
        [InlineData("{\"alert_id\":\"7\",\"sender_id\":\"3\"}", NType.ALERT, "7", null)]
        [InlineData("{\"sender_id\":\"abc\",\"estimate_id\":\"5\",\"professionist_logo\":\"l.png\"}", NType.CHAT, "0", "l.png")]
        [InlineData("{\"estimate_id\":5,\"document_id\":\"6\"}", NType.ESTIMATE, "5", null)]
        [InlineData("{\"document_id\":\"6\",\"promotion_id\":\"8\"}", NType.DOCUMENT, "6", null)]
        [InlineData("{\"promotion_id\":\"8\",\"video_call\":\"1\"}", NType.OFFER, "8", null)]
        [InlineData("{\"video_call\":\"1\",\"room_name\":\"r\",\"sender_name\":\"s\",\"sender_logo\":\"v.png\"}", NType.VIDEO_CALL, "r s v.png a<br/>b", null)]
        [InlineData("{\"notification_image\":\"i.png\",\"professionist_logo\":\"l.png\"}", NType.NORMAL, "i.png", "l.png")]
        [InlineData("{}", NType.NORMAL, "", null)]
        public void PayloadKeysChooseTheKindInTheirOrder(string data, NType kind, string detail, string logo)
        {
            // The body "a\nb" shows up in a video call's message as "a<br/>b".
            var notification = NotifactionFactory.FromDictionary(JsonConvert.DeserializeObject<Dictionary<string, object>>(data), "T", "a\nb");

            // A null notification counts as type 0, matching the first row.
            Assert.Equal((int)kind, notification?.Type ?? 0);
            // The logo comes from professionist_logo only for chat and plain notifications; a
            // video call keeps sender_logo in LogoUrl instead.
            Assert.Equal(logo, notification?.Logo);
            Assert.Equal(detail, notification switch
            {
                AlertNotification alert => alert.AlertId,
                SimpleNotification simple => simple.Id.ToString(),
                VideoCallNotification call => $"{call.RoomName} {call.SenderName} {call.LogoUrl} {call.Message}",
                CustomNotification custom => custom.ImageUrl,
                _ => null,
            });
        }
    }
}
