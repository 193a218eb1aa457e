// Stand-in of the maker's AppRTC.Droid: the permissions of a call, the Android steps around the peer connection factory and the log.
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Util;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using WebRTC.Abstraction;
using Xamarin.WebRTC.Droid;

namespace AppRTC.Droid
{
    public class DebugLogger : ILogger
    {
        public void Debug(string tag, string message) => Log.Debug(tag, message);

        public void Error(string tag, string message) => Log.Error(tag, message);
    }

    public static class PermisionManager
    {
        public enum PermissionStatusType { Success, Denied }

        /// <summary>
        /// Asks for the camera and the microphone; Success when both are granted.
        /// </summary>
        public static async Task<PermissionStatusType> GetRequiredPermissionAsync(bool showOptions)
        {
            var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera, Permission.Microphone);
            return results.Values.All(s => s == PermissionStatus.Granted) ? PermissionStatusType.Success : PermissionStatusType.Denied;
        }
    }

    public static class RTCPeerConnectionClientAndroid
    {
        public static void PreCreatePeerConnectionFactory(PeerConnectionParameters peerConnectionParameters) =>
            PeerConnectionFactory.InitializeFieldTrials(peerConnectionParameters.VideoCodec == "VP8" ? "WebRTC-IntelVP8/Enabled/" : "");

        /// <summary>
        /// Video is coded in hardware on the given EGL context.
        /// </summary>
        public static void PostCreatePeerConnectionFactory(IRTCPeerConnectionFactory factory, EglBase.IContext eglContext) =>
            factory.Get<PeerConnectionFactory>().SetVideoHwAccelerationOptions(eglContext, eglContext);

        /// <summary>
        /// The remote description with the parameters' video codec moved to the front of its video line, so the answer takes it.
        /// </summary>
        public static RTCSessionDescription CreateRemoteDescription(RTCSessionDescription sdp, PeerConnectionParameters peerConnectionParameters)
        {
            var codec = Regex.Matches(sdp.Description, $@"^a=rtpmap:(\d+) {Regex.Escape(peerConnectionParameters.VideoCodec)}/", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Select(m => m.Groups[1].Value).ToList();
            var description = Regex.Replace(sdp.Description, @"^(m=video \S+ \S+)((?: \d+)+)", m =>
            {
                var types = m.Groups[2].Value.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
                return m.Groups[1].Value + string.Concat(types.Where(codec.Contains).Concat(types.Where(t => !codec.Contains(t))).Select(t => " " + t));
            }, RegexOptions.Multiline);
            return new RTCSessionDescription(sdp.Type, description);
        }
    }
}
