/*
 * Exercises the video call's signalling with a real WebRTC stack. A Party opens a socket to the
 * server's relay and plays the other member of a room, while RTCClientController drives the
 * customer's side and reports through Customer's callbacks. Both sides add what they see to
 * blocking queues read in order by Next, so each assertion waits up to 20 seconds for the next
 * event and a missing one reads as null. The first test covers join, offer, answer, candidates,
 * connection and hang-up, the second an empty room and an unreachable relay, and the third checks
 * that the WebRTC types survive a round trip through their native forms.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;
using AppRTC;
using AppRTC.Droid;
using HouseProject.Core;
using Newtonsoft.Json.Linq;
using RTCWebSocket.Abstraction;
using WebRTC.Abstraction;
using WebRTC.Droid;
using WebRTC.Droid.Extensions;
using Xamarin.WebRTC.Droid;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// The video call's signalling: the client (AppRTC over 006) against the server's room relay, with a test party in
    /// the professional's place; and 007's mapping rules.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class VideoCallTests
    {
        /// <summary>
        /// A minimal offer with an audio line for payload 111 and a video line listing payloads 100
        /// and 96, with the CRLF line ends SDP requires.
        /// </summary>
        internal const string Offer = "v=0\r\no=- 7 2 IN IP4 127.0.0.1\r\ns=-\r\nt=0 0\r\n"
            + "m=audio 9 UDP/TLS/RTP/SAVPF 111\r\na=mid:0\r\na=rtpmap:111 opus/48000/2\r\na=sendrecv\r\n"
            + "m=video 9 UDP/TLS/RTP/SAVPF 100 96\r\na=mid:1\r\na=rtpmap:100 H264/90000\r\na=rtpmap:96 VP8/90000\r\na=sendrecv\r\n";

        public VideoCallTests()
        {
            // xUnit builds a new instance for each test, so both layers are prepared before every
            // test creates a client or Party.
            RTCWebSocket.Droid.RTCWebSocket.Link();
            WebRTCContext.Init();
        }

        [Fact]
        public void TheClientAnswersTheCallersOfferConnectsAndHearsTheHangUp()
        {
            using var caller = new Party();
            caller.Join("call-1");
            // The first to join a room is its initiator.
            Assert.Equal("{\"cmd\":\"joined\",\"initiator\":true}", caller.Next());
            var customer = new Customer();
            var client = new RTCClientController(Constants.VideoChatUrl, "call-1", customer);
            client.StartCall();
            // The client joins second, so it is not the initiator and goes on to connect.
            Assert.Equal("initiator False", customer.Next());
            // The relay tells the room's first member when a second one arrives.
            Assert.Equal("{\"cmd\":\"arrived\"}", caller.Next());

            caller.Socket.Send(new JObject { ["type"] = "offer", ["sdp"] = Offer }.ToString());
            caller.Socket.Send(new JObject { ["type"] = "candidate", ["label"] = 0, ["id"] = "0", ["candidate"] = "candidate:1 1 udp 2122260223 127.0.0.1 40000 typ host" }.ToString());
            Assert.Equal("media True True", customer.Next());
            var answer = JObject.Parse(caller.Next());
            Assert.Equal("answer", (string)answer["type"]);
            // Audio keeps payload 111, while the video line is narrowed to 96, which must map to
            // VP8.
            Assert.Matches("m=audio 9 UDP/TLS/RTP/SAVPF 111\r\n(.*\r\n)*m=video 9 UDP/TLS/RTP/SAVPF 96\r\n(.*\r\n)*a=rtpmap:96 VP8/90000", (string)answer["sdp"]);
            // The client's two candidates follow, tagged with media ids 0 and 1.
            Assert.Equal(new[] { "0", "1" }, new[] { caller.Next(), caller.Next() }.Select(c => (string)JObject.Parse(c)["id"]));
            Assert.Equal("connected", customer.Next());
            Assert.True(client.IceConnected && !client.IsError);

            // Closing the caller's socket reaches the client as a hang-up.
            caller.Socket.Close();
            Assert.Equal("hangup", customer.Next());
            client.Disconnect();
        }

        [Fact]
        public void NothingConnectsInAnEmptyRoomOrWithoutTheRelay()
        {
            var customer = new Customer();
            var client = new RTCClientController(Constants.VideoChatUrl, "call-2", customer);
            client.StartCall();
            // Alone in the room the client is the initiator; ShouldConnected then returns false,
            // so no event arrives within 500 ms and neither flag is set.
            Assert.Equal("initiator True", customer.Next());
            Assert.Null(customer.Next(500));
            Assert.False(client.IceConnected || client.IsError);

            // Nothing listens on loopback port 1, so the client reports an error through OnError.
            var unreachable = new RTCClientController("http://127.0.0.1:1/rtc", "call-3", customer);
            unreachable.StartCall();
            Assert.StartsWith("error", customer.Next());
            Assert.True(unreachable.IsError);
        }

        [Fact]
        public void WebRTCTypesMapBothWays()
        {
            Assert.Equal(0, new RTCIceCandidate("1", null, "candidate:1").ToNative().SdpMLineIndex);
            Assert.Equal("answer", new RTCSessionDescription("answer", "v=0").ToNative().ToRTC().Type);
            var server = new RTCIceServer("stun:a", "u", "p", RTCTlsCertPolicy.TlsCertPolicyInsecureNoCheck, "h") { Urls = new[] { "stun:a", "turn:b" } };
            var native = new RTCConfiguration { IceServers = { server }, IceRegatherIntervalRange = new RTCIntervalRange(1, 2) }.ToNative();
            // A server with two URLs comes out as one native server per URL, each with a single
            // URL.
            Assert.Equal(new[] { "stun:a", "turn:b" }, native.IceServers.Select(s => s.ToRTC().Urls.Single()));
            // IceCheckMinInterval, never set, stays null in the native form.
            Assert.Null(native.IceCheckMinInterval);
            Assert.Equal(2, native.IceRegatherIntervalRange.ToRTC().Max);
            // Every enum value must come back unchanged from native, so a value without a mapping
            // on either side fails here.
            Assert.All(Enum.GetValues<RTCTlsCertPolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCIceTransportsType>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCBundlePolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCRtcpMuxPolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCTcpCandidatePolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCCandidateNetworkPolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCKeyType>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCContinualGatheringPolicy>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCIceConnectionState>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCIceGatheringState>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCSignalingState>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
            Assert.All(Enum.GetValues<RTCDataChannelState>(), v => Assert.Equal(v, v.ToNative().ToRTC()));
        }

        /// <summary>
        /// TryTake waits up to the given time; null means nothing arrived.
        /// </summary>
        static string Next(BlockingCollection<string> events, int milliseconds) => events.TryTake(out var e, milliseconds) ? e : null;

        /// <summary>
        /// A member of a relay room over 006's socket (the professional's side of a call), with what it receives in order.
        /// </summary>
        internal sealed class Party : IDisposable
        {
            readonly BlockingCollection<string> _events = new BlockingCollection<string>();

            public Party()
            {
                Socket.OnOpened += (s, e) => _events.Add("opened");
                Socket.OnMessage += (s, m) => _events.Add(m);
                Socket.OnClosed += (s, e) => _events.Add("closed");
                // Replacing the leading http gives ws, or wss for https; the constructor waits
                // until the socket is open, so Join can send at once.
                Socket.Open(Regex.Replace(Constants.VideoChatUrl, "^http", "ws"));
                Assert.Equal("opened", Next());
            }

            /// <summary>
            /// Created by its initializer before the constructor body hooks its events.
            /// </summary>
            public IWebSocket Socket { get; } = WebSocketFactory.Create();

            public void Join(string room) => Socket.Send(new JObject { ["cmd"] = "join", ["room"] = room }.ToString());

            public string Next() => VideoCallTests.Next(_events, 20000);

            public void Dispose() => Socket.Dispose();
        }

        /// <summary>
        /// The client's callbacks as the call screen answers them, noting what reaches it.
        /// </summary>
        sealed class Customer : RTCClientController.IRTCClientCallbacks
        {
            readonly BlockingCollection<string> _events = new BlockingCollection<string>();

            public string Next(int milliseconds = 20000) => VideoCallTests.Next(_events, milliseconds);

            public ILogger Logger => new DebugLogger();

            public bool ShouldConnected(SignalingParameters signalingParameters)
            {
                _events.Add("initiator " + signalingParameters.IsInitiator);
                // Only the side that is not the initiator connects, so the customer joins a room
                // the other side opened.
                return !signalingParameters.IsInitiator;
            }

            public void ReceivedMedia(bool haveVideo, bool haveAudio) => _events.Add($"media {haveVideo} {haveAudio}");

            public IRTCVideoCapturer CreateVideoCapturer(IRTCPeerConnectionFactory factory)
            {
                var cameras = new RTCCameraEnumeration();
                // Uses the first front camera; First throws on a device without one.
                return cameras.CreateCameraCapturer(cameras.Devices.First(d => d.Position == CameraPosition.Front));
            }

            /// <summary>
            /// No local preview is drawn; the remote stream goes to a ProxyRender.
            /// </summary>
            public IRTCVideoRender CreateLocalVideoRenderer() => null;

            public IRTCVideoRender CreateRemoteVideoRenderer() => new ProxyRender();

            public void OnHangup() => _events.Add("hangup");

            public void CallConnected() => _events.Add("connected");

            public void OnError(string error) => _events.Add("error " + error);

            /// <summary>
            /// Factory setup and the remote description are handed to the Android helper class.
            /// </summary>
            public void PreCreatePeerConnectionFactory(PeerConnectionParameters parameters) => RTCPeerConnectionClientAndroid.PreCreatePeerConnectionFactory(parameters);

            public void PostCreatePeerConnectionFactory(IRTCPeerConnectionFactory factory) =>
                RTCPeerConnectionClientAndroid.PostCreatePeerConnectionFactory(factory, EglBase.Create().EglBaseContext);

            public RTCSessionDescription CreateRemoteDescription(RTCSessionDescription sdp, PeerConnectionParameters parameters) =>
                RTCPeerConnectionClientAndroid.CreateRemoteDescription(sdp, parameters);
        }
    }
}
