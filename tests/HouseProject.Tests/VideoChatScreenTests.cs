using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// On the device: a video-call push opens the call screen from home; the app joins the room, answers the
    /// professional's offer (a relay party) and connects; mute, switch camera and hang up. A room nobody is in ends at once.
    /// </summary>
    public class VideoChatScreenTests : DeviceTest
    {
        public VideoChatScreenTests(ServerFixture server) : base(server)
        {
        }

        static string Call(string room) => new JObject
        {
            ["title"] = "Videochiamata",
            ["body"] = "Ti sta chiamando",
            ["additionalData"] = new JObject { ["video_call"] = true, ["room_name"] = room, ["sender_name"] = "Idraulica Rossi", ["sender_logo"] = "" }
        }.ToString();

        [Fact]
        public async Task AVideoCallPushOpensTheCallThatConnectsMutesSwitchesCameraAndHangsUp()
        {
            await Server.SignInAsync("Marta Gialli");
            Phone.Wait();

            // Alone in the room the screen is the initiator: it shows the hang-up text and ends.
            var screen = await Until(Phone.Push(Call("room-empty")), s => s.Contains("toast: \"Chiamata terminata\""));
            Assert.StartsWith("activity: HomeActivity", screen);

            using var professional = new VideoCallTests.Party();
            professional.Join("room-1");
            Assert.Contains("\"initiator\":true", professional.Next());
            Phone.Push(Call("room-1"));
            Assert.Equal("{\"cmd\":\"arrived\"}", professional.Next());
            var call = Phone.TopActivity;
            Assert.Matches("^activity: VideoChatActivity(.*\n)*dialog: HudDialog(.*\n)*.*\"Connessione in corso...\"", Phone.Screen());

            professional.Socket.Send(new JObject { ["type"] = "offer", ["sdp"] = VideoCallTests.Offer }.ToString());
            Assert.Equal("answer", (string)JObject.Parse(professional.Next())["type"]);
            professional.Next();
            professional.Next();
            professional.Socket.Send(new JObject { ["type"] = "candidate", ["label"] = 0, ["id"] = "0", ["candidate"] = "candidate:1 1 udp 2122260223 127.0.0.1 40000 typ host" }.ToString());
            await Until(Phone.Screen(), s => !s.Contains("HudDialog"));

            Assert.Contains("@audio_toggle_button [image icon_video_call_microphone_off]", Phone.Tap("audio_toggle_button"));
            Assert.Contains("@audio_toggle_button [image icon_video_call_microphone_on]", Phone.Tap("audio_toggle_button"));
            Assert.DoesNotContain("crash:", Phone.Tap("video_toggle_button"));

            // Hanging up leaves the room and returns home, where the caller's message waits; the call ended connected.
            screen = Phone.Tap("hangup_button");
            Assert.Matches("^activity: HomeActivity(.*\n)*dialog: DefaultDialog(.*\n)*.*Idraulica Rossi", screen);
            Assert.Equal("{\"cmd\":\"left\"}", professional.Next());
            var record = typeof(Activity).GetProperty("Record", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(call);
            Assert.Equal(Result.Ok, record.GetType().GetProperty("ResultCode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(record));
            Assert.Empty(Phone.Crashes);
        }

        /// <summary>
        /// Prints the screen until it shows what is awaited: the call's socket is no traffic the device waits for.
        /// </summary>
        static async Task<string> Until(string screen, Func<string, bool> shows)
        {
            await ServerFixture.Until(() => shows(screen) || shows(screen = Phone.Screen()));
            return screen;
        }
    }
}
