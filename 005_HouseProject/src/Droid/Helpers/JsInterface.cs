using System;
using Java.Interop;

namespace HouseProject.Droid.Helpers
{
    /// <summary>
    /// Called by the chat page just before it opens the gallery.
    /// </summary>
    public class JsInterface : Java.Lang.Object
    {
        private readonly Action _willOpenGallery;

        public JsInterface(Action willOpenGallery)
        {
            _willOpenGallery = willOpenGallery;
        }

        [Export("willOpenGallery")]
        public void WillOpenGallery()
        {
            _willOpenGallery?.Invoke();
        }
    }
}
