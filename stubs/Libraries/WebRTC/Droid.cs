// Stand-in of the rest of the maker's WebRTC.Droid: native wrappers, the video proxy, the audio manager, the cameras, the peer connection (no media) and WebRTCContext.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Media;
using WebRTC.Abstraction;
using Xamarin.WebRTC.Droid;

namespace WebRTC.Droid
{
    public static class WebRTCContext
    {
        /// <summary>
        /// Loads the WebRTC engine for the application; calls need it done before a call starts.
        /// </summary>
        public static void Init() => PeerConnectionFactory.Initialize(Android.App.Application.Context);
    }

    public abstract class NativeWrapper<T> : INativeObject
    {
        protected NativeWrapper(T native) => Native = native;

        public T Native { get; }

        public object NativeObject => Native;
    }

    /// <summary>
    /// A renderer whose target can be swapped or cleared while a track keeps it.
    /// </summary>
    public class ProxyRender : IRTCVideoRender, VideoRenderer.ICallbacks
    {
        public VideoRenderer.ICallbacks Target { get; set; }

        public object NativeObject => this;
    }

    public class RTCVideoCapturerWrapper : NativeWrapper<IVideoCapturer>, IRTCVideoCapturer
    {
        public RTCVideoCapturerWrapper(IVideoCapturer native) : base(native)
        {
        }

        public void StartCapture() => Native.StartCapture(1280, 720, 30);

        public void StopCapture() => Native.StopCapture();

        public void SwitchCamera() => (Native as Camera1Capturer)?.SwitchCamera();
    }

    public class RTCCameraDevice
    {
        public string Name { get; set; }

        public CameraPosition Position { get; set; }
    }

    public class RTCCameraEnumeration
    {
        readonly Camera1Enumerator _enumerator = new Camera1Enumerator();

        public IList<RTCCameraDevice> Devices => _enumerator.GetDeviceNames()
            .Select(n => new RTCCameraDevice { Name = n, Position = _enumerator.IsFrontFacing(n) ? CameraPosition.Front : CameraPosition.Back }).ToList();

        public IRTCVideoCapturer CreateCameraCapturer(RTCCameraDevice device) => new RTCVideoCapturerWrapper(_enumerator.CreateCapturer(device.Name));
    }

    /// <summary>
    /// Picks the audio device of a call and routes the device's audio to it (the stand-in phone has a speaker and an earpiece).
    /// </summary>
    public class AppRTCAudioManager
    {
        public enum AudioDevice { SPEAKER_PHONE, EARPIECE, NONE }

        public enum SpeakerPhone { Auto, False }

        public interface ICallback
        {
            void OnAudioDeviceChanged(AudioDevice selectedAudioDevice, HashSet<AudioDevice> availableAudioDevices);
        }

        readonly AudioManager _audio;
        readonly AudioDevice _default;
        readonly HashSet<AudioDevice> _available = new HashSet<AudioDevice>();
        AudioDevice _selected = AudioDevice.NONE;
        ICallback _callback;

        AppRTCAudioManager(Context context, SpeakerPhone useSpeakerphone)
        {
            _audio = (AudioManager)context.GetSystemService(Context.AudioService);
            _default = useSpeakerphone == SpeakerPhone.False ? AudioDevice.EARPIECE : AudioDevice.SPEAKER_PHONE;
        }

        public static AppRTCAudioManager Create(Context context, SpeakerPhone useSpeakerphone) => new AppRTCAudioManager(context, useSpeakerphone);

        public void Start(ICallback callback)
        {
            _callback = callback;
            _audio.Mode = Mode.InCommunication;
            _available.UnionWith(new[] { AudioDevice.SPEAKER_PHONE, AudioDevice.EARPIECE });
            SelectAudioDevice(_default);
        }

        public void Stop()
        {
            _callback = null;
            _available.Clear();
            _selected = AudioDevice.NONE;
            _audio.SpeakerphoneOn = false;
            _audio.Mode = Mode.Normal;
        }

        /// <summary>
        /// A device that is not available is ignored.
        /// </summary>
        public void SelectAudioDevice(AudioDevice device)
        {
            if (!_available.Contains(device))
                return;
            _selected = device;
            _audio.SpeakerphoneOn = device == AudioDevice.SPEAKER_PHONE;
            _callback?.OnAudioDeviceChanged(_selected, new HashSet<AudioDevice>(_available));
        }

        public AudioDevice GetSelectedAudioDevice() => _selected;
    }

    public class RTCPeerConnectionFactory : NativeWrapper<PeerConnectionFactory>, IRTCPeerConnectionFactory
    {
        public RTCPeerConnectionFactory() : base(new PeerConnectionFactory())
        {
        }

        public RTCPeerConnection CreatePeerConnection(IRTCVideoCapturer capturer, IRTCVideoRender localRenderer, IRTCVideoRender remoteRenderer) =>
            new RTCPeerConnection(capturer != null) { LocalRenderer = localRenderer, RemoteRenderer = remoteRenderer };
    }

    /// <summary>
    /// The device's peer connection; no media flows. It answers a remote offer line by line (each line's first codec,
    /// sending video only with a camera), gathers one loopback host candidate a line when the answer is set, and walks
    /// the ICE states New, Checking, Connected once both descriptions and a remote candidate are in.
    /// </summary>
    public class RTCPeerConnection
    {
        readonly bool _sendVideo;
        RTCSessionDescription _remote;
        RTCSessionDescription _local;
        bool _remoteCandidate;

        internal RTCPeerConnection(bool sendVideo) => _sendVideo = sendVideo;

        public event Action<RTCIceCandidate> IceCandidate;

        public event Action<RTCIceConnectionState> IceConnectionChange;

        public RTCIceConnectionState IceConnectionState { get; private set; }

        /// <summary>
        /// Where the local and the remote video tracks would draw.
        /// </summary>
        public IRTCVideoRender LocalRenderer { get; init; }

        public IRTCVideoRender RemoteRenderer { get; init; }

        /// <summary>
        /// Whether the remote description has a media line of this kind ("audio", "video").
        /// </summary>
        public bool Receives(string kind) => Sections(_remote).Any(s => s.StartsWith("m=" + kind + " "));

        public void SetRemoteDescription(RTCSessionDescription description)
        {
            _remote = description;
            Walk();
        }

        public RTCSessionDescription CreateAnswer() => new RTCSessionDescription("answer", "v=0\r\no=- 1 2 IN IP4 127.0.0.1\r\ns=-\r\nt=0 0\r\n" + string.Concat(Sections(_remote).Select((s, i) =>
        {
            var m = Regex.Match(s, @"^m=(\w+) \S+ \S+ (\d+)");
            var rtpmap = Regex.Match(s, $@"^a=rtpmap:{m.Groups[2].Value} [^\r\n]*", RegexOptions.Multiline);
            var direction = m.Groups[1].Value == "video" && !_sendVideo ? "recvonly" : "sendrecv";
            return $"m={m.Groups[1].Value} 9 UDP/TLS/RTP/SAVPF {m.Groups[2].Value}\r\nc=IN IP4 0.0.0.0\r\na=mid:{Mid(s, i)}\r\n{(rtpmap.Success ? rtpmap.Value + "\r\n" : "")}a={direction}\r\n";
        })));

        public void SetLocalDescription(RTCSessionDescription description)
        {
            _local = description;
            var sections = Sections(description);
            for (var i = 0; i < sections.Count; i++)
                IceCandidate?.Invoke(new RTCIceCandidate(Mid(sections[i], i), i, $"candidate:{i + 1} 1 udp 2122260223 127.0.0.1 {50000 + i} typ host"));
            Walk();
        }

        public void AddIceCandidate(RTCIceCandidate candidate)
        {
            _remoteCandidate = true;
            Walk();
        }

        public void Close() => Change(RTCIceConnectionState.Closed);

        void Walk()
        {
            if (IceConnectionState != RTCIceConnectionState.New || _remote == null || _local == null || !_remoteCandidate)
                return;
            Change(RTCIceConnectionState.Checking);
            Change(RTCIceConnectionState.Connected);
        }

        void Change(RTCIceConnectionState state)
        {
            IceConnectionState = state;
            IceConnectionChange?.Invoke(state);
        }

        static List<string> Sections(RTCSessionDescription description) =>
            description == null ? new List<string>() : Regex.Split(description.Description, "(?=^m=)", RegexOptions.Multiline).Skip(1).ToList();

        static string Mid(string section, int index)
        {
            var mid = Regex.Match(section, @"^a=mid:(\S+)", RegexOptions.Multiline);
            return mid.Success ? mid.Groups[1].Value : index.ToString();
        }
    }
}
