// Stand-in of the maker's WebRTC.Abstraction: the platform-neutral WebRTC types, enums and interfaces.
using System;
using System.Collections.Generic;

namespace WebRTC.Abstraction
{
    /// <summary>
    /// Plain value types, enums and interfaces of a platform-neutral WebRTC layer, with no
    /// behaviour beyond storing what they are given. Platform wrappers implement the interfaces and
    /// expose their native object through INativeObject, and Get&lt;T&gt; casts that object back,
    /// which throws when it is of another type. RTCConfiguration and RTCDataChannelInit start from
    /// fixed defaults, and RTCIceServer wraps its single url in a one-element Urls array.
    /// </summary>
    public class RTCIceCandidate
    {
        public RTCIceCandidate(string sdpMid, int? sdpMLineIndex, string sdp)
        {
            SdpMid = sdpMid;
            SdpMLineIndex = sdpMLineIndex;
            Sdp = sdp;
        }

        public string SdpMid { get; }

        public int? SdpMLineIndex { get; }

        public string Sdp { get; }
    }

    public class RTCSessionDescription
    {
        public RTCSessionDescription(string type, string description)
        {
            Type = type;
            Description = description;
        }

        /// <summary>
        /// The canonical type: "offer", "answer" or "pranswer".
        /// </summary>
        public string Type { get; }

        public string Description { get; }
    }

    public class RTCIceServer
    {
        public RTCIceServer(string url, string username, string password, RTCTlsCertPolicy tlsCertPolicy, string hostname)
        {
            Urls = new[] { url };
            Username = username;
            Password = password;
            TlsCertPolicy = tlsCertPolicy;
            Hostname = hostname;
        }

        public string[] Urls { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public RTCTlsCertPolicy TlsCertPolicy { get; set; }

        public string Hostname { get; set; }
    }

    public class RTCMediaConstraints
    {
        public RTCMediaConstraints(IDictionary<string, string> mandatory, IDictionary<string, string> optional)
        {
            Mandatory = mandatory;
            Optional = optional;
        }

        public IDictionary<string, string> Mandatory { get; }

        public IDictionary<string, string> Optional { get; }
    }

    public class RTCConfiguration
    {
        public IList<RTCIceServer> IceServers { get; set; } = new List<RTCIceServer>();

        public RTCIceTransportsType IceTransportsType { get; set; } = RTCIceTransportsType.All;

        public RTCBundlePolicy BundlePolicy { get; set; } = RTCBundlePolicy.Balanced;

        public RTCRtcpMuxPolicy RtcpMuxPolicy { get; set; } = RTCRtcpMuxPolicy.Require;

        public RTCTcpCandidatePolicy TcpCandidatePolicy { get; set; } = RTCTcpCandidatePolicy.Enabled;

        public RTCCandidateNetworkPolicy CandidateNetworkPolicy { get; set; } = RTCCandidateNetworkPolicy.All;

        public int AudioJitterBufferMaxPackets { get; set; } = 50;

        public bool AudioJitterBufferFastAccelerate { get; set; }

        public int IceConnectionReceivingTimeout { get; set; } = -1;

        public int IceBackupCandidatePairPingInterval { get; set; } = -1;

        public RTCKeyType KeyType { get; set; } = RTCKeyType.Ecdsa;

        public RTCContinualGatheringPolicy ContinualGatheringPolicy { get; set; } = RTCContinualGatheringPolicy.GatherOnce;

        public int IceCandidatePoolSize { get; set; }

        public bool PruneTurnPorts { get; set; }

        public bool PresumeWritableWhenFullyRelayed { get; set; }

        public int? IceCheckMinInterval { get; set; }

        public bool DisableIPv6OnWifi { get; set; }

        public int MaxIPv6Networks { get; set; } = 5;

        public RTCIntervalRange IceRegatherIntervalRange { get; set; }
    }

    public class RTCIntervalRange
    {
        public RTCIntervalRange(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; }

        public int Max { get; }
    }

    public class RTCDataChannelInit
    {
        public bool Ordered { get; set; } = true;

        public int MaxRetransmitTimeMs { get; set; } = -1;

        public int MaxRetransmits { get; set; } = -1;

        public string Protocol { get; set; } = "";

        public int Id { get; set; } = -1;
    }

    public enum RTCTlsCertPolicy { TlsCertPolicySecure, TlsCertPolicyInsecureNoCheck }

    public enum RTCIceTransportsType { None, Relay, Nohost, All }

    public enum RTCBundlePolicy { Balanced, Maxbundle, Maxcompat }

    public enum RTCRtcpMuxPolicy { Negotiate, Require }

    public enum RTCTcpCandidatePolicy { Enabled, Disabled }

    public enum RTCCandidateNetworkPolicy { All, LowCost }

    public enum RTCKeyType { Rsa, Ecdsa }

    public enum RTCContinualGatheringPolicy { GatherOnce, GatherContinually }

    public enum RTCIceConnectionState { New, Checking, Connected, Completed, Failed, Disconnected, Closed }

    public enum RTCIceGatheringState { New, Gathering, Complete }

    public enum RTCSignalingState { Stable, HaveLocalOffer, HaveLocalPranswer, HaveRemoteOffer, HaveRemotePranswer, Closed }

    public enum RTCDataChannelState { Connecting, Open, Closing, Closed }

    public enum CameraPosition { Front, Back }

    /// <summary>
    /// An abstract object standing for a platform object.
    /// </summary>
    public interface INativeObject
    {
        object NativeObject { get; }
    }

    public static class NativeObjectExtensions
    {
        public static T Get<T>(this INativeObject This) => (T)This.NativeObject;
    }

    public interface IRTCVideoRender : INativeObject
    {
    }

    public interface IRTCVideoCapturer : INativeObject
    {
        void StartCapture();

        void StopCapture();

        /// <summary>
        /// Turns to the device's next camera; a capturer that is no camera ignores it.
        /// </summary>
        void SwitchCamera();
    }

    public interface IRTCVideoTrack : INativeObject
    {
        string Id { get; }

        bool Enable { get; set; }

        string Kind { get; }

        void AddRenderer(IRTCVideoRender renderer);

        void RemoveRenderer(IRTCVideoRender renderer);
    }

    public interface IRTCAudioManager : INativeObject, IDisposable
    {
        Audio.AudioDevice CurrentDevice { get; set; }

        void Start();

        void Stop();
    }

    public interface IRTCPeerConnectionFactory : INativeObject
    {
    }

    public interface IUIScheduler
    {
        void Post(Action action);
    }
}

namespace WebRTC.Abstraction.Audio
{
    public enum AudioDevice { None, Speaker }
}

namespace WebRTC.Abstraction.Utils
{
    public static class ThreadUtils
    {
        static Func<bool> _isMainThread;

        /// <summary>
        /// The platform's test for its UI thread.
        /// </summary>
        public static void Register(Func<bool> isMainThread) => _isMainThread = isMainThread;
    }
}
