// Stand-in of Java.Lang.Object: a plain .NET object, or the managed wrapper of a Java object of the stand-in Java VM (Android.Runtime.Jvm).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        static readonly Java.Interop.JniPeerMembers Members = new XAPeerMembers("java/lang/Object", typeof(Object));

        readonly bool _wrapper;
        IntPtr _handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = handle;
            _wrapper = true;
        }

        /// <summary>
        /// The JNI handle: the wrapped Java object's, or, for an object made in C#, its own, given on first use.
        /// </summary>
        public IntPtr Handle => _wrapper ? _handle : PeerHandle;

        internal IntPtr PeerHandle => _handle != IntPtr.Zero ? _handle : _handle = Jvm.NewPeer(this);

        /// <summary>
        /// The Java object this wraps, null for an object made in C#.
        /// </summary>
        internal object JavaObject => _wrapper && _handle != IntPtr.Zero ? Jvm.Get(_handle) : null;

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => Members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            Jvm.Bind(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T)Jvm.GetObject(handle, typeof(T));

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            Jvm.Release(_handle, this);
            _handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static implicit operator Object(Object[] value) => value == null ? null : new ObjectArray(value);
    }

    /// <summary>
    /// A Java array of objects.
    /// </summary>
    sealed class ObjectArray : Object
    {
        internal ObjectArray(Object[] items) => Items = items;

        internal Object[] Items { get; }

        public override string ToString() => "[" + string.Join(", ", (object[])Items) + "]";
    }
}
