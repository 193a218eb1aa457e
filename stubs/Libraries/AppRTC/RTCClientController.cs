// Stand-in of the maker's AppRTC signalling client: joins a room on the call relay over RTCWebSocket and answers the other party's call.
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using RTCWebSocket.Abstraction;
using WebRTC.Abstraction;
using WebRTC.Droid;

namespace AppRTC
{
    public interface ILogger
    {
        void Debug(string tag, string message);

        void Error(string tag, string message);
    }

    public class SignalingParameters
    {
        /// <summary>
        /// True when the room was empty: this side would have to make the offer.
        /// </summary>
        public bool IsInitiator { get; set; }
    }

    public class PeerConnectionParameters
    {
        public string VideoCodec { get; set; } = "VP8";
    }

    /// <summary>
    /// The relay speaks JSON text: this side sends {"cmd":"join","room":R} and gets {"cmd":"joined","initiator":B};
    /// {"cmd":"left"} tells that the other member left, {"cmd":"error","error":E} a refusal. The parties' own messages
    /// go through it as they are: {"type":"offer"|"answer","sdp":S} and {"type":"candidate","label":N,"id":MID,"candidate":C}.
    /// Socket events come on the UI thread, and so do the callbacks.
    /// </summary>
    public class RTCClientController
    {
        public interface IRTCClientCallbacks
        {
            ILogger Logger { get; }

            bool ShouldConnected(SignalingParameters signalingParameters);

            void ReceivedMedia(bool haveVideo, bool haveAudio);

            IRTCVideoCapturer CreateVideoCapturer(IRTCPeerConnectionFactory factory);

            IRTCVideoRender CreateLocalVideoRenderer();

            IRTCVideoRender CreateRemoteVideoRenderer();

            void OnHangup();

            void CallConnected();

            void OnError(string error);

            void PreCreatePeerConnectionFactory(PeerConnectionParameters peerConnectionParameters);

            void PostCreatePeerConnectionFactory(IRTCPeerConnectionFactory factory);

            RTCSessionDescription CreateRemoteDescription(RTCSessionDescription sdp, PeerConnectionParameters peerConnectionParameters);
        }

        const string Tag = nameof(RTCClientController);
        readonly string _url;
        readonly string _roomId;
        readonly IRTCClientCallbacks _callbacks;
        readonly PeerConnectionParameters _parameters = new PeerConnectionParameters();
        IWebSocket _socket;
        RTCPeerConnection _peerConnection;
        IRTCVideoCapturer _capturer;
        bool _closed;

        /// <param name="url">The relay's address; http(s) is reached as ws(s).</param>
        public RTCClientController(string url, string roomId, IRTCClientCallbacks callbacks)
        {
            _url = url;
            _roomId = roomId;
            _callbacks = callbacks;
        }

        /// <summary>
        /// The local microphone; with no media on the stand-in engine nothing else follows it.
        /// </summary>
        public bool IsAudioEnabled { get; set; } = true;

        public bool IceConnected { get; private set; }

        public bool IsError { get; private set; }

        public void StartCall()
        {
            _socket = WebSocketFactory.Create();
            _socket.OnOpened += (s, e) => Send(new JObject { ["cmd"] = "join", ["room"] = _roomId });
            _socket.OnMessage += (s, m) => Received(JObject.Parse(m));
            _socket.OnClosed += (s, e) => Fail(e.Reason);
            _socket.OnError += (s, e) => Fail(e);
            _socket.Open(Regex.Replace(_url, "^http", "ws"));
        }

        public void SwitchCamera() => _capturer?.SwitchCamera();

        /// <summary>
        /// Leaves the room (the relay tells the other party) and ends the media; later events are ignored.
        /// </summary>
        public void Disconnect()
        {
            if (_closed)
                return;
            _closed = true;
            _socket?.Close();
            _capturer?.StopCapture();
            _peerConnection?.Close();
        }

        void Received(JObject message)
        {
            if (_closed)
                return;
            var kind = (string)message["cmd"] ?? (string)message["type"];
            _callbacks.Logger.Debug(Tag, "Received " + kind);
            switch (kind)
            {
                case "joined":
                    Joined((bool)message["initiator"]);
                    break;
                case "offer":
                    Offer((string)message["sdp"]);
                    break;
                case "candidate":
                    _peerConnection?.AddIceCandidate(new RTCIceCandidate((string)message["id"], (int?)message["label"], (string)message["candidate"]));
                    break;
                case "left":
                    _callbacks.OnHangup();
                    break;
                case "error":
                    Fail((string)message["error"]);
                    break;
            }
        }

        /// <summary>
        /// Asks whether to go on; if so, prepares the camera and the peer connection and waits for the other party's offer.
        /// </summary>
        void Joined(bool initiator)
        {
            if (!_callbacks.ShouldConnected(new SignalingParameters { IsInitiator = initiator }))
            {
                Disconnect();
                return;
            }
            _callbacks.PreCreatePeerConnectionFactory(_parameters);
            var factory = new RTCPeerConnectionFactory();
            _callbacks.PostCreatePeerConnectionFactory(factory);
            _capturer = _callbacks.CreateVideoCapturer(factory);
            _capturer?.StartCapture();
            _peerConnection = factory.CreatePeerConnection(_capturer, _callbacks.CreateLocalVideoRenderer(), _callbacks.CreateRemoteVideoRenderer());
            _peerConnection.IceCandidate += c => Send(new JObject { ["type"] = "candidate", ["label"] = c.SdpMLineIndex, ["id"] = c.SdpMid, ["candidate"] = c.Sdp });
            _peerConnection.IceConnectionChange += state =>
            {
                _callbacks.Logger.Debug(Tag, "ICE " + state);
                if (state == RTCIceConnectionState.Connected && !_closed)
                {
                    IceConnected = true;
                    _callbacks.CallConnected();
                }
            };
        }

        void Offer(string sdp)
        {
            if (_peerConnection == null)
                return;
            _peerConnection.SetRemoteDescription(_callbacks.CreateRemoteDescription(new RTCSessionDescription("offer", sdp), _parameters));
            _callbacks.ReceivedMedia(_peerConnection.Receives("video"), _peerConnection.Receives("audio"));
            if (_closed)
                return;
            var answer = _peerConnection.CreateAnswer();
            Send(new JObject { ["type"] = answer.Type, ["sdp"] = answer.Description });
            _peerConnection.SetLocalDescription(answer);
        }

        /// <summary>
        /// A refusal of the relay or a connection that ends without Disconnect (the socket reports no cause).
        /// </summary>
        void Fail(string reason)
        {
            if (_closed)
                return;
            IsError = true;
            _callbacks.Logger.Error(Tag, reason);
            _callbacks.OnError(reason);
        }

        void Send(JObject message) => _socket.Send(message.ToString(Newtonsoft.Json.Formatting.None));
    }
}
