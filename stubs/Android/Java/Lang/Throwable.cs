// Stand-ins of java.lang's Throwable, Exception, AssertionError, Enum and Thread as bindings see them (Throwable is a .NET exception and a Java object).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject
    {
        static readonly Java.Interop.JniPeerMembers Members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        readonly bool _wrapper;
        IntPtr _handle;

        public Throwable(string message) : base(message)
        {
        }

        /// <summary>
        /// The wrapped Java object's message is never read, so Message is System.Exception's
        /// default text here, where Xamarin.Android's Message gives the Java message.
        /// </summary>
        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            _handle = handle;
            _wrapper = true;
        }

        public IntPtr Handle => _wrapper ? _handle : PeerHandle;

        internal IntPtr PeerHandle => _handle != IntPtr.Zero ? _handle : _handle = Jvm.NewPeer(this);

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => Members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Throwable);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            Jvm.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
            Jvm.Release(_handle, this);
            _handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class AssertionError : Throwable
    {
        public AssertionError(string detailMessage) : base(detailMessage)
        {
        }
    }

    public class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class Thread : Object
    {
        protected Thread(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
