/*
 * Converts between the platform-neutral WebRTC types and the Android binding's native types, with
 * a ToNative and a ToRTC extension for most pairs. ToNative on RTCConfiguration is the widest
 * conversion: it calls the ICE server, interval range and policy converters below to build a
 * complete native configuration. Enum conversions map each named value explicitly and send
 * anything unmatched to a single fallback value, so the two directions are not always exact
 * inverses. The last two methods only wrap native renderer and capturer objects in abstraction
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebRTC.Abstraction;
using WebRTC.Droid;
using Xamarin.WebRTC.Droid;
using static Xamarin.WebRTC.Droid.PeerConnection;

namespace WebRTC.Droid.Extensions
{
    public static class WebRTCExtensions
    {
        /// <summary>
        /// A missing SdpMLineIndex becomes 0, so such a candidate converted back through ToRTC
        /// carries index 0 rather than no index.
        /// </summary>
        public static IceCandidate ToNative(this RTCIceCandidate This)
        {
            return new IceCandidate(This.SdpMid, This.SdpMLineIndex ?? 0, This.Sdp);
        }

        public static RTCIceCandidate ToRTC(this IceCandidate This)
        {
            return new RTCIceCandidate(This.SdpMid, This.SdpMLineIndex, This.Sdp);
        }

        /// <summary>
        /// The Type string must be a canonical SDP type name such as "offer" or "answer". The
        /// result of FromCanonicalForm is used with the null-forgiving operator, and no check is
        /// made here for an unrecognised string.
        /// </summary>
        public static SessionDescription ToNative(this RTCSessionDescription This)
        {
            return new SessionDescription(SessionDescription.Type.FromCanonicalForm(This.Type)!, This.Description);
        }

        /// <summary>
        /// Produces the canonical type name, which is the form ToNative expects when it looks the
        /// type up again.
        /// </summary>
        public static RTCSessionDescription ToRTC(this SessionDescription This)
        {
            return new RTCSessionDescription(This.SessionDescriptionType.CanonicalForm(), This.Description);
        }

        /// <summary>
        /// One abstract server with several URLs becomes one native server per URL, each carrying
        /// the same username, password, TLS policy and hostname. For example, three URLs yield a
        /// three-element array, and an empty URL array yields an empty one.
        /// </summary>
        public static IceServer[] ToNative(this RTCIceServer This)
        {
            var results = new IceServer[This.Urls.Length];
            for (var i = 0; i < This.Urls.Length; i++)
            {
                results[i] = new IceServer(This.Urls[i], This.Username, This.Password, ToNative(This.TlsCertPolicy), This.Hostname);
            }
            return results;
        }

        /// <summary>
        /// Only the single native Uri is carried over. Expanding with ToNative and converting each
        /// result back therefore gives one abstract server per URL, not the original grouping.
        /// </summary>
        public static RTCIceServer ToRTC(this IceServer This)
        {
            return new RTCIceServer(This.Uri, This.Username, This.Password, ToRTC(This.TlsCertPolicy), This.Hostname);
        }

        /// <summary>
        /// Any policy other than Secure maps to InsecureNoCheck, and ToNative below uses the same
        /// rule in the other direction.
        /// </summary>
        public static RTCTlsCertPolicy ToRTC(this TlsCertPolicy This)
        {
            return This == TlsCertPolicy.TlsCertPolicySecure ? RTCTlsCertPolicy.TlsCertPolicySecure : RTCTlsCertPolicy.TlsCertPolicyInsecureNoCheck;
        }

        public static TlsCertPolicy ToNative(this RTCTlsCertPolicy This)
        {
            return This == RTCTlsCertPolicy.TlsCertPolicySecure ? TlsCertPolicy.TlsCertPolicySecure : TlsCertPolicy.TlsCertPolicyInsecureNoCheck;
        }

        /// <summary>
        /// Copies every mandatory and optional key-value pair into the new native lists in
        /// enumeration order.
        /// </summary>
        public static MediaConstraints ToNative(this RTCMediaConstraints This)
        {
            var results = new MediaConstraints();
            foreach (var item in This.Mandatory)
            {
                results.Mandatory.Add(new MediaConstraints.KeyValuePair(item.Key, item.Value));
            }
            foreach (var item in This.Optional)
            {
                results.Optional.Add(new MediaConstraints.KeyValuePair(item.Key, item.Value));
            }
            return results;
        }

        /// <summary>
        /// Builds dictionaries with Add, so a native list that holds the same key twice in either
        /// section throws ArgumentException instead of keeping one value.
        /// </summary>
        public static RTCMediaConstraints ToRTC(this MediaConstraints This)
        {
            var mandatory = new Dictionary<string, string>();
            foreach (MediaConstraints.KeyValuePair item in This.Mandatory)
            {
                mandatory.Add(item.Key, item.Value);
            }
            var optional = new Dictionary<string, string>();
            foreach (MediaConstraints.KeyValuePair item in This.Optional)
            {
                optional.Add(item.Key, item.Value);
            }
            return new RTCMediaConstraints(mandatory, optional);
        }

        /// <summary>
        /// Flattens every server's URLs into one native list through the per-server ToNative, then
        /// copies each option, converting enums through the matching overloads below.
        /// </summary>
        public static PeerConnection.RTCConfiguration ToNative(this Abstraction.RTCConfiguration This)
        {
            // The native setting takes a nullable Java Integer, so the nullable int is boxed when
            // it is set and left null when it is absent.
            Java.Lang.Integer? iceCheckMinInterval;
            if (This.IceCheckMinInterval.HasValue)
                iceCheckMinInterval = new Java.Lang.Integer(This.IceCheckMinInterval.Value);
            else
                iceCheckMinInterval = null;

            return new PeerConnection.RTCConfiguration(This.IceServers.SelectMany(z => ToNative(z)).ToList())
            {
                IceTransportsType = ToNative(This.IceTransportsType),
                BundlePolicy = ToNative(This.BundlePolicy),
                RtcpMuxPolicy = ToNative(This.RtcpMuxPolicy),
                TcpCandidatePolicy = ToNative(This.TcpCandidatePolicy),
                CandidateNetworkPolicy = ToNative(This.CandidateNetworkPolicy),
                AudioJitterBufferMaxPackets = This.AudioJitterBufferMaxPackets,
                AudioJitterBufferFastAccelerate = This.AudioJitterBufferFastAccelerate,
                IceConnectionReceivingTimeout = This.IceConnectionReceivingTimeout,
                IceBackupCandidatePairPingInterval = This.IceBackupCandidatePairPingInterval,
                KeyType = ToNative(This.KeyType),
                ContinualGatheringPolicy = ToNative(This.ContinualGatheringPolicy),
                IceCandidatePoolSize = This.IceCandidatePoolSize,
                PruneTurnPorts = This.PruneTurnPorts,
                PresumeWritableWhenFullyRelayed = This.PresumeWritableWhenFullyRelayed,
                IceCheckMinInterval = iceCheckMinInterval,
                DisableIPv6OnWifi = This.DisableIPv6OnWifi,
                MaxIPv6Networks = This.MaxIPv6Networks,
                IceRegatherIntervalRange = This.IceRegatherIntervalRange == null ? null : ToNative(This.IceRegatherIntervalRange),
            };
        }

        /// <summary>
        /// Values other than All, Nohost and Relay fall to None. ToRTC below maps the same three
        /// values back and also falls to None.
        /// </summary>
        public static IceTransportsType ToNative(this RTCIceTransportsType This)
        {
            switch (This)
            {
                case RTCIceTransportsType.All:
                    return IceTransportsType.All;
                case RTCIceTransportsType.Nohost:
                    return IceTransportsType.Nohost;
                case RTCIceTransportsType.Relay:
                    return IceTransportsType.Relay;
                default:
                    return IceTransportsType.None;
            }
        }

        /// <summary>
        /// The comparisons are checked in order and the first match wins.
        /// </summary>
        public static RTCIceTransportsType ToRTC(this IceTransportsType This)
        {
            if (IceTransportsType.All == This)
                return RTCIceTransportsType.All;

            if (IceTransportsType.Nohost == This)
                return RTCIceTransportsType.Nohost;

            if (IceTransportsType.Relay == This)
                return RTCIceTransportsType.Relay;

            return RTCIceTransportsType.None;
        }

        /// <summary>
        /// Any value other than Balanced or Maxbundle, Maxcompat itself included, becomes
        /// Maxcompat. ToRTC uses the same fallback.
        /// </summary>
        public static BundlePolicy ToNative(this RTCBundlePolicy This)
        {
            switch (This)
            {
                case RTCBundlePolicy.Balanced:
                    return BundlePolicy.Balanced;
                case RTCBundlePolicy.Maxbundle:
                    return BundlePolicy.Maxbundle;
                default:
                    return BundlePolicy.Maxcompat;
            }
        }

        public static RTCBundlePolicy ToRTC(this BundlePolicy This)
        {
            if (BundlePolicy.Balanced == This)
                return RTCBundlePolicy.Balanced;

            if (BundlePolicy.Maxbundle == This)
                return RTCBundlePolicy.Maxbundle;

            return RTCBundlePolicy.Maxcompat;
        }

        /// <summary>
        /// Only Negotiate is matched and every other value becomes Require; ToRTC mirrors this.
        /// </summary>
        public static RtcpMuxPolicy ToNative(this RTCRtcpMuxPolicy This)
        {
            return This == RTCRtcpMuxPolicy.Negotiate ? RtcpMuxPolicy.Negotiate : RtcpMuxPolicy.Require;
        }

        public static RTCRtcpMuxPolicy ToRTC(this RtcpMuxPolicy This)
        {
            return This == RtcpMuxPolicy.Negotiate ? RTCRtcpMuxPolicy.Negotiate : RTCRtcpMuxPolicy.Require;
        }

        /// <summary>
        /// Enabled maps across and anything else becomes Disabled, in both directions.
        /// </summary>
        public static TcpCandidatePolicy ToNative(this RTCTcpCandidatePolicy This)
        {
            return This == RTCTcpCandidatePolicy.Enabled ? TcpCandidatePolicy.Enabled : TcpCandidatePolicy.Disabled;
        }

        public static RTCTcpCandidatePolicy ToRTC(this TcpCandidatePolicy This)
        {
            return This == TcpCandidatePolicy.Enabled ? RTCTcpCandidatePolicy.Enabled : RTCTcpCandidatePolicy.Disabled;
        }

        /// <summary>
        /// LowCost maps across and anything else becomes All, in both directions.
        /// </summary>
        public static CandidateNetworkPolicy ToNative(this RTCCandidateNetworkPolicy This)
        {
            return This == RTCCandidateNetworkPolicy.LowCost ? CandidateNetworkPolicy.LowCost : CandidateNetworkPolicy.All;
        }

        public static RTCCandidateNetworkPolicy ToRTC(this CandidateNetworkPolicy This)
        {
            return This == CandidateNetworkPolicy.LowCost ? RTCCandidateNetworkPolicy.LowCost : RTCCandidateNetworkPolicy.All;
        }

        /// <summary>
        /// Rsa maps across and anything else becomes Ecdsa, in both directions.
        /// </summary>
        public static KeyType ToNative(this RTCKeyType This)
        {
            return This == RTCKeyType.Rsa ? KeyType.Rsa : KeyType.Ecdsa;
        }

        public static RTCKeyType ToRTC(this KeyType This)
        {
            return This == KeyType.Rsa ? RTCKeyType.Rsa : RTCKeyType.Ecdsa;
        }

        /// <summary>
        /// The fallbacks differ by direction. Here only GatherContinually is matched and everything
        /// else becomes GatherOnce, while ToRTC matches only GatherOnce and sends everything else
        /// to GatherContinually.
        /// </summary>
        public static ContinualGatheringPolicy ToNative(this RTCContinualGatheringPolicy This)
        {
            return This == RTCContinualGatheringPolicy.GatherContinually ? ContinualGatheringPolicy.GatherContinually : ContinualGatheringPolicy.GatherOnce;
        }

        public static RTCContinualGatheringPolicy ToRTC(this ContinualGatheringPolicy This)
        {
            return This == ContinualGatheringPolicy.GatherOnce ? RTCContinualGatheringPolicy.GatherOnce : RTCContinualGatheringPolicy.GatherContinually;
        }

        /// <summary>
        /// Copies Min and Max unchanged, with no check that Min is not above Max.
        /// </summary>
        public static IntervalRange ToNative(this RTCIntervalRange This)
        {
            return new IntervalRange(This.Min, This.Max);
        }

        public static RTCIntervalRange ToRTC(this IntervalRange This)
        {
            return new RTCIntervalRange(This.Min, This.Max);
        }

        /// <summary>
        /// Every named state except Failed is matched explicitly. Failed is reached through the
        /// default, together with any unlisted value.
        /// </summary>
        public static IceConnectionState ToNative(this RTCIceConnectionState This)
        {
            switch (This)
            {
                case RTCIceConnectionState.New:
                    return IceConnectionState.New;
                case RTCIceConnectionState.Checking:
                    return IceConnectionState.Checking;
                case RTCIceConnectionState.Connected:
                    return IceConnectionState.Connected;
                case RTCIceConnectionState.Completed:
                    return IceConnectionState.Completed;
                case RTCIceConnectionState.Disconnected:
                    return IceConnectionState.Disconnected;
                case RTCIceConnectionState.Closed:
                    return IceConnectionState.Closed;
                default:
                    return IceConnectionState.Failed;
            }
        }

        /// <summary>
        /// Checks the same six states as ToNative in order; anything that matches none of them,
        /// Failed included, becomes Failed.
        /// </summary>
        public static RTCIceConnectionState ToRTC(this IceConnectionState This)
        {
            if (IceConnectionState.New == This)
                return RTCIceConnectionState.New;

            if (IceConnectionState.Checking == This)
                return RTCIceConnectionState.Checking;

            if (IceConnectionState.Connected == This)
                return RTCIceConnectionState.Connected;

            if (IceConnectionState.Completed == This)
                return RTCIceConnectionState.Completed;

            if (IceConnectionState.Disconnected == This)
                return RTCIceConnectionState.Disconnected;

            if (IceConnectionState.Closed == This)
                return RTCIceConnectionState.Closed;

            return RTCIceConnectionState.Failed;
        }

        /// <summary>
        /// New and Gathering are matched; Complete and any other value come out as Complete.
        /// </summary>
        public static IceGatheringState ToNative(this RTCIceGatheringState This)
        {
            switch (This)
            {
                case RTCIceGatheringState.New:
                    return IceGatheringState.New;
                case RTCIceGatheringState.Gathering:
                    return IceGatheringState.Gathering;
                default:
                    return IceGatheringState.Complete;
            }
        }

        /// <summary>
        /// Mirrors ToNative, with Complete as the fallback for anything that is not New or
        /// Gathering.
        /// </summary>
        public static RTCIceGatheringState ToRTC(this IceGatheringState This)
        {
            if (IceGatheringState.New == This)
                return RTCIceGatheringState.New;

            if (IceGatheringState.Gathering == This)
                return RTCIceGatheringState.Gathering;

            return RTCIceGatheringState.Complete;
        }

        /// <summary>
        /// Five states are matched; Closed and any unlisted value become Closed. ToRTC uses the
        /// same fallback.
        /// </summary>
        public static SignalingState ToNative(this RTCSignalingState This)
        {
            switch (This)
            {
                case RTCSignalingState.Stable:
                    return SignalingState.Stable;
                case RTCSignalingState.HaveLocalOffer:
                    return SignalingState.HaveLocalOffer;
                case RTCSignalingState.HaveLocalPranswer:
                    return SignalingState.HaveLocalPranswer;
                case RTCSignalingState.HaveRemoteOffer:
                    return SignalingState.HaveRemoteOffer;
                case RTCSignalingState.HaveRemotePranswer:
                    return SignalingState.HaveRemotePranswer;
                default:
                    return SignalingState.Closed;
            }
        }

        public static RTCSignalingState ToRTC(this SignalingState This)
        {
            if (SignalingState.Stable == This)
                return RTCSignalingState.Stable;

            if (SignalingState.HaveLocalOffer == This)
                return RTCSignalingState.HaveLocalOffer;

            if (SignalingState.HaveLocalPranswer == This)
                return RTCSignalingState.HaveLocalPranswer;

            if (SignalingState.HaveRemoteOffer == This)
                return RTCSignalingState.HaveRemoteOffer;

            if (SignalingState.HaveRemotePranswer == This)
                return RTCSignalingState.HaveRemotePranswer;

            return RTCSignalingState.Closed;
        }

        /// <summary>
        /// Copies the five data channel options field by field. Values pass through unchanged, with
        /// no range check on the retransmit limits or Id.
        /// </summary>
        public static DataChannel.Init ToNative(this RTCDataChannelInit This)
        {
            return new DataChannel.Init
            {
                Ordered = This.Ordered,
                MaxRetransmitTimeMs = This.MaxRetransmitTimeMs,
                MaxRetransmits = This.MaxRetransmits,
                Protocol = This.Protocol,
                Id = This.Id,
            };
        }

        /// <summary>
        /// Copies the same five fields back the other way.
        /// </summary>
        public static RTCDataChannelInit ToRTC(this DataChannel.Init This)
        {
            return new RTCDataChannelInit
            {
                Ordered = This.Ordered,
                MaxRetransmitTimeMs = This.MaxRetransmitTimeMs,
                MaxRetransmits = This.MaxRetransmits,
                Protocol = This.Protocol,
                Id = This.Id,
            };
        }

        /// <summary>
        /// Open, Connecting and Closing are matched; Closed and any unlisted value become Closed.
        /// </summary>
        public static DataChannel.State ToNative(this RTCDataChannelState This)
        {
            switch (This)
            {
                case RTCDataChannelState.Open:
                    return DataChannel.State.Open;
                case RTCDataChannelState.Connecting:
                    return DataChannel.State.Connecting;
                case RTCDataChannelState.Closing:
                    return DataChannel.State.Closing;
                default:
                    return DataChannel.State.Closed;
            }
        }

        /// <summary>
        /// Same three checks as ToNative, with Closed as the fallback.
        /// </summary>
        public static RTCDataChannelState ToRTC(this DataChannel.State This)
        {
            if (DataChannel.State.Open == This)
                return RTCDataChannelState.Open;

            if (DataChannel.State.Connecting == This)
                return RTCDataChannelState.Connecting;

            if (DataChannel.State.Closing == This)
                return RTCDataChannelState.Closing;

            return RTCDataChannelState.Closed;
        }

        /// <summary>
        /// Wraps the native callbacks in a ProxyRender whose Target is this object, creating a new
        /// wrapper on every call.
        /// </summary>
        public static IRTCVideoRender ToRTC(this VideoRenderer.ICallbacks This)
        {
            return new ProxyRender { Target = This };
        }

        /// <summary>
        /// Wraps the native capturer. Each call returns a new wrapper, so two calls on one capturer
        /// give two distinct objects.
        /// </summary>
        public static IRTCVideoCapturer ToRTC(this IVideoCapturer This)
        {
            return new RTCVideoCapturerWrapper(This);
        }
    }
}
