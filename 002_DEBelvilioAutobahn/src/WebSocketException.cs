/*
 * Managed peer for a Java exception class, so exceptions of that class can surface in .NET and can
 * be thrown from .NET code. The message-only and message-plus-cause constructors each create the
 * Java exception through JNI and bind it to this wrapper. The protected constructor wraps an
 * exception object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn; 

[Register ("de/belvilio/autobahn/WebSocketException", DoNotGenerateAcw=true)]
public class WebSocketException : global::Java.Lang.Exception {
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketException']"
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketException", typeof (WebSocketException));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used to wrap a Java exception that already exists, for example one caught from a Java call.
	/// </summary>
	protected WebSocketException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe WebSocketException (string? message) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// If the peer already has a Java object, the body returns without creating another.
		if (Handle != IntPtr.Zero)
			return;

		var native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_message);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			// The message is a temporary Java string; it is freed here even if creation fails, and
			// it is not needed once the constructor has run.
			JNIEnv.DeleteLocalRef (native_message);
		}
	}

	[Register (".ctor", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
	public unsafe WebSocketException (string? message, global::Java.Lang.Throwable? t) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		var native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_message);
			// A null cause is passed to Java as a null reference; otherwise the cause's existing
			// handle is used directly, with no new reference to free.
			__args [1] = new JniArgumentValue (t == null ? IntPtr.Zero : t.Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/Throwable;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_message);
		}
	}

}
