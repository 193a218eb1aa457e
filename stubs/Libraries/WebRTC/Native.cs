// Stand-in of Xamarin.WebRTC.Droid (the binding of org.webrtc): its data types, the EGL base, the video view, the cameras and the factory; Java enums are classes of static instances.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Xamarin.WebRTC.Droid
{
    /// <summary>
    /// Data types, EGL handles, the video view, the cameras and the factory of the org.webrtc
    /// binding, which only hold values with no engine behind them. The factory constructor throws
    /// until Initialize has set a static flag, so Initialize must run first. The camera enumerator
    /// gives each capturer the shared name list that SwitchCamera cycles through.
    /// </summary>
    public class PeerConnection
    {
        public class IceServer
        {
            public IceServer(string uri, string username, string password, TlsCertPolicy tlsCertPolicy, string hostname)
            {
                Uri = uri;
                Username = username;
                Password = password;
                TlsCertPolicy = tlsCertPolicy;
                Hostname = hostname;
            }

            public string Uri { get; }

            public string Username { get; }

            public string Password { get; }

            public TlsCertPolicy TlsCertPolicy { get; }

            public string Hostname { get; }
        }

        public class RTCConfiguration
        {
            /// <summary>
            /// Only the servers are set, so every other setting stays null, 0 or false, whereas
            /// org.webrtc's RTCConfiguration constructor fills in its defaults.
            /// </summary>
            public RTCConfiguration(IList<IceServer> iceServers) => IceServers = iceServers;

            public IList<IceServer> IceServers { get; set; }

            public IceTransportsType IceTransportsType { get; set; }

            public BundlePolicy BundlePolicy { get; set; }

            public RtcpMuxPolicy RtcpMuxPolicy { get; set; }

            public TcpCandidatePolicy TcpCandidatePolicy { get; set; }

            public CandidateNetworkPolicy CandidateNetworkPolicy { get; set; }

            public int AudioJitterBufferMaxPackets { get; set; }

            public bool AudioJitterBufferFastAccelerate { get; set; }

            public int IceConnectionReceivingTimeout { get; set; }

            public int IceBackupCandidatePairPingInterval { get; set; }

            public KeyType KeyType { get; set; }

            public ContinualGatheringPolicy ContinualGatheringPolicy { get; set; }

            public int IceCandidatePoolSize { get; set; }

            public bool PruneTurnPorts { get; set; }

            public bool PresumeWritableWhenFullyRelayed { get; set; }

            public Java.Lang.Integer IceCheckMinInterval { get; set; }

            public bool DisableIPv6OnWifi { get; set; }

            public int MaxIPv6Networks { get; set; }

            public IntervalRange IceRegatherIntervalRange { get; set; }
        }

        public class IntervalRange
        {
            public IntervalRange(int min, int max)
            {
                Min = min;
                Max = max;
            }

            public int Min { get; }

            public int Max { get; }
        }

        public sealed class TlsCertPolicy { public static readonly TlsCertPolicy TlsCertPolicySecure = new(), TlsCertPolicyInsecureNoCheck = new(); }

        public sealed class IceTransportsType { public static readonly IceTransportsType None = new(), Relay = new(), Nohost = new(), All = new(); }

        public sealed class BundlePolicy { public static readonly BundlePolicy Balanced = new(), Maxbundle = new(), Maxcompat = new(); }

        public sealed class RtcpMuxPolicy { public static readonly RtcpMuxPolicy Negotiate = new(), Require = new(); }

        public sealed class TcpCandidatePolicy { public static readonly TcpCandidatePolicy Enabled = new(), Disabled = new(); }

        public sealed class CandidateNetworkPolicy { public static readonly CandidateNetworkPolicy All = new(), LowCost = new(); }

        public sealed class KeyType { public static readonly KeyType Rsa = new(), Ecdsa = new(); }

        public sealed class ContinualGatheringPolicy { public static readonly ContinualGatheringPolicy GatherOnce = new(), GatherContinually = new(); }

        public sealed class IceConnectionState { public static readonly IceConnectionState New = new(), Checking = new(), Connected = new(), Completed = new(), Failed = new(), Disconnected = new(), Closed = new(); }

        public sealed class IceGatheringState { public static readonly IceGatheringState New = new(), Gathering = new(), Complete = new(); }

        public sealed class SignalingState { public static readonly SignalingState Stable = new(), HaveLocalOffer = new(), HaveLocalPranswer = new(), HaveRemoteOffer = new(), HaveRemotePranswer = new(), Closed = new(); }
    }

    public class IceCandidate
    {
        public IceCandidate(string sdpMid, int sdpMLineIndex, string sdp)
        {
            SdpMid = sdpMid;
            SdpMLineIndex = sdpMLineIndex;
            Sdp = sdp;
        }

        public string SdpMid { get; }

        public int SdpMLineIndex { get; }

        public string Sdp { get; }
    }

    public class SessionDescription
    {
        public SessionDescription(Type type, string description)
        {
            SessionDescriptionType = type;
            Description = description;
        }

        public Type SessionDescriptionType { get; }

        public string Description { get; }

        public sealed class Type
        {
            public static readonly Type Offer = new("offer"), Pranswer = new("pranswer"), Answer = new("answer");

            readonly string _canonical;

            Type(string canonical) => _canonical = canonical;

            public string CanonicalForm() => _canonical;

            /// <summary>
            /// Null for a text that names no type.
            /// </summary>
            public static Type FromCanonicalForm(string canonical) => new[] { Offer, Pranswer, Answer }.FirstOrDefault(t => t._canonical == canonical);
        }
    }

    public class MediaConstraints
    {
        public IList<KeyValuePair> Mandatory { get; } = new List<KeyValuePair>();

        public IList<KeyValuePair> Optional { get; } = new List<KeyValuePair>();

        public class KeyValuePair
        {
            public KeyValuePair(string key, string value)
            {
                Key = key;
                Value = value;
            }

            public string Key { get; }

            public string Value { get; }
        }
    }

    public class DataChannel
    {
        public class Init
        {
            public bool Ordered { get; set; } = true;

            public int MaxRetransmitTimeMs { get; set; } = -1;

            public int MaxRetransmits { get; set; } = -1;

            public string Protocol { get; set; } = "";

            public int Id { get; set; } = -1;
        }

        public sealed class State { public static readonly State Connecting = new(), Open = new(), Closing = new(), Closed = new(); }
    }

    public class VideoRenderer
    {
        public VideoRenderer(ICallbacks callbacks) => Callbacks = callbacks;

        public ICallbacks Callbacks { get; }

        /// <summary>
        /// Where a track's frames go; no frames flow on the stand-in.
        /// </summary>
        public interface ICallbacks
        {
        }
    }

    public class VideoTrack
    {
        readonly string _id;
        readonly List<VideoRenderer> _renderers = new List<VideoRenderer>();
        bool _enabled = true;

        public VideoTrack(string id) => _id = id;

        public string Id() => _id;

        public string Kind() => "video";

        public bool Enabled() => _enabled;

        public bool SetEnabled(bool enable)
        {
            _enabled = enable;
            return true;
        }

        public void AddRenderer(VideoRenderer renderer) => _renderers.Add(renderer);

        public void RemoveRenderer(VideoRenderer renderer) => _renderers.Remove(renderer);
    }

    public interface IVideoCapturer
    {
        void StartCapture(int width, int height, int framerate);

        void StopCapture();
    }

    /// <summary>
    /// The stand-in phone's cameras: "0" at the back, "1" at the front.
    /// </summary>
    public class Camera1Enumerator
    {
        static readonly string[] Names = { "0", "1" };

        public string[] GetDeviceNames() => (string[])Names.Clone();

        public bool IsFrontFacing(string deviceName) => deviceName == "1";

        public Camera1Capturer CreateCapturer(string deviceName) => new Camera1Capturer(Names, deviceName);
    }

    public class Camera1Capturer : IVideoCapturer
    {
        readonly string[] _names;

        internal Camera1Capturer(string[] names, string deviceName)
        {
            _names = names;
            DeviceName = deviceName;
        }

        public string DeviceName { get; private set; }

        public bool IsCapturing { get; private set; }

        /// <summary>
        /// Only marks the capturer as capturing and ignores size and rate, whereas org.webrtc's
        /// capturer opens the camera and delivers frames to the observer it was initialized with.
        /// </summary>
        public void StartCapture(int width, int height, int framerate) => IsCapturing = true;

        public void StopCapture() => IsCapturing = false;

        /// <summary>
        /// Turns to the next camera of the device.
        /// </summary>
        public void SwitchCamera() => DeviceName = _names[(Array.IndexOf(_names, DeviceName) + 1) % _names.Length];
    }

    public class EglBase
    {
        public interface IContext
        {
        }

        sealed class EglContext : IContext
        {
        }

        /// <summary>
        /// Only makes an empty context object, whereas org.webrtc's EglBase.create sets up a real
        /// EGL context; Release here just drops the reference.
        /// </summary>
        public static EglBase Create() => new EglBase { EglBaseContext = new EglContext() };

        public IContext EglBaseContext { get; private set; }

        public void Release() => EglBaseContext = null;
    }

    public static class RendererCommon
    {
        public enum ScalingType { ScaleAspectFit }

        public interface IRendererEvents
        {
        }
    }

    /// <summary>
    /// The view a remote video is drawn in; layouts name it org.webrtc.SurfaceViewRenderer.
    /// </summary>
    public class SurfaceViewRenderer : View, VideoRenderer.ICallbacks
    {
        EglBase.IContext _eglContext;

        public SurfaceViewRenderer(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RendererCommon.ScalingType ScalingType { get; private set; }

        /// <summary>
        /// Only keeps the shared context and ignores the renderer events, whereas org.webrtc's Init
        /// starts an EGL render thread with them.
        /// </summary>
        public void Init(EglBase.IContext sharedContext, RendererCommon.IRendererEvents rendererEvents) => _eglContext = sharedContext;

        public void SetScalingType(RendererCommon.ScalingType scalingType) => ScalingType = scalingType;

        /// <summary>
        /// Empty here, whereas in org.webrtc it enables a fixed-size surface so the hardware scaler
        /// does the scaling.
        /// </summary>
        public void SetEnableHardwareScaler(bool enabled)
        {
        }

        public void Release() => _eglContext = null;
    }

    public class PeerConnectionFactory
    {
        static bool _initialized;

        /// <summary>
        /// Loads the engine for the application; must run before a factory is made.
        /// </summary>
        public static void Initialize(Context context) => _initialized = true;

        public static string FieldTrials { get; private set; } = "";

        public static void InitializeFieldTrials(string fieldTrials) => FieldTrials = fieldTrials;

        /// <summary>
        /// No tracing runs on the stand-in engine.
        /// </summary>
        public static void StopInternalTracingCapture()
        {
        }

        public PeerConnectionFactory()
        {
            if (!_initialized)
                throw new InvalidOperationException("PeerConnectionFactory.initialize was not called before creating a PeerConnectionFactory.");
        }

        public EglBase.IContext VideoEglContext { get; private set; }

        /// <summary>
        /// Only the remote context is kept, whereas org.webrtc hands the local one to hardware
        /// video encoders and the remote one to decoders.
        /// </summary>
        public void SetVideoHwAccelerationOptions(EglBase.IContext localEglContext, EglBase.IContext remoteEglContext) => VideoEglContext = remoteEglContext;
    }
}
