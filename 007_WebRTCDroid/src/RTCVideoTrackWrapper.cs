/*
 * Wraps a native video track for the abstraction layer and passes id, kind and enabled state
 * straight through. A map from each abstract renderer to the native VideoRenderer built for it
 * lets removal detach the same native object that was attached.
 */
using Android.Content;
using WebRTC.Abstraction;
using WebRTC.Droid.Extensions;
using Xamarin.WebRTC.Droid;
using System.Collections.Generic;

namespace WebRTC.Droid
{
    internal class RTCVideoTrackWrapper : NativeWrapper<VideoTrack>, IRTCVideoTrack
    {
        public RTCVideoTrackWrapper(VideoTrack native) : base(native)
        {
        }

        public string Id => Native.Id();

        public bool Enable { get => Native.Enabled(); set => Native.SetEnabled(value); }

        public string Kind => Native.Kind();

        readonly IDictionary<IRTCVideoRender, VideoRenderer> _container = new Dictionary<IRTCVideoRender, VideoRenderer>();

        public void AddRenderer(IRTCVideoRender renderer)
        {
            // A renderer that was already added makes Dictionary.Add throw. This happens after the
            // native VideoRenderer is built but before it is attached to the track.
            var callback = renderer.Get<VideoRenderer.ICallbacks>();

            var native = new VideoRenderer(callback);
            _container.Add(renderer, native);
            Native.AddRenderer(native);
        }

        public void RemoveRenderer(IRTCVideoRender renderer)
        {
            // A renderer that was never added is ignored.
            if (_container.ContainsKey(renderer))
            {
                Native.RemoveRenderer(_container[renderer]);
                _container.Remove(renderer);
            }
        }
    }
}
