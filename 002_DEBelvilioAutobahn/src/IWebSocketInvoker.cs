/*
 * Lets managed code call a Java WebSocket object and its connection observer through JNI when no
 * managed subclass wraps them. Each call looks up a method ID by name and JNI signature, packs the
 * arguments into a JValue array on the stack, and calls a void or boolean Java method. Strings and
 * byte arrays become new JNI local references and go through CallWithLocalRef, which frees them
 * after the call. The observer invoker reuses both static helpers of the socket invoker instead of
 * having its own.
 */
using System;
using Android.Runtime;
using Java.Net;

namespace DE.Belvilio.Autobahn
{
	/// <summary>
	/// Wraps a Java object implementing WebSocket that has no dedicated managed class. Method IDs are
	/// looked up on the object's own Java class, so its implementation is the one called.
	/// </summary>
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocket", DoNotGenerateAcw=true)]
	internal sealed class IWebSocketInvoker : global::Java.Lang.Object, IWebSocket {

		/// <summary>
		/// The handle and its ownership mode go straight to Java.Lang.Object, which decides whether
		/// the JNI reference is kept as given or replaced.
		/// </summary>
		public IWebSocketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// "()Z" is the JNI descriptor of a method with no arguments that returns a boolean; the ID
		/// is looked up again on every read.
		/// </summary>
		public bool IsConnected => JNIEnv.CallBooleanMethod (Handle, GetMethodID (this, "isConnected", "()Z"));

		public unsafe void Connect (URI p0, IWebSocketWebSocketConnectionObserver p1)
		{
			// Wrapping a managed peer in JValue passes its Java handle; the order must match the
			// descriptor, and the array lives only for this call.
			JValue* __args = stackalloc JValue [] { new JValue (p0), new JValue (p1) };
			JNIEnv.CallVoidMethod (Handle, GetMethodID (this, "connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;)V"), __args);
		}

		/// <summary>
		/// This overload differs only by the options argument, so its three-part descriptor picks
		/// the matching Java overload.
		/// </summary>
		public unsafe void Connect (URI p0, IWebSocketWebSocketConnectionObserver p1, WebSocketOptions p2)
		{
			JValue* __args = stackalloc JValue [] { new JValue (p0), new JValue (p1), new JValue (p2) };
			JNIEnv.CallVoidMethod (Handle, GetMethodID (this, "connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V"), __args);
		}

		public void Disconnect () => JNIEnv.CallVoidMethod (Handle, GetMethodID (this, "disconnect", "()V"));

		/// <summary>
		/// "[B" is a Java byte array; NewArray copies p0 into a new Java array, and
		/// CallWithLocalRef deletes that reference afterwards.
		/// </summary>
		public void SendBinaryMessage (byte[] p0) => CallWithLocalRef (this, "sendBinaryMessage", "([B)V", JNIEnv.NewArray (p0));

		public void SendRawTextMessage (byte[] p0) => CallWithLocalRef (this, "sendRawTextMessage", "([B)V", JNIEnv.NewArray (p0));

		public void SendTextMessage (string p0) => CallWithLocalRef (this, "sendTextMessage", "(Ljava/lang/String;)V", JNIEnv.NewString (p0));

		/// <summary>
		/// GetObjectClass returns the object's runtime class, so an override in a Java subclass is
		/// found; nothing is cached, so each call repeats the lookup.
		/// </summary>
		internal static IntPtr GetMethodID (IJavaObject self, string name, string signature)
		{
			return JNIEnv.GetMethodID (JNIEnv.GetObjectClass (self.Handle), name, signature);
		}

		/// <summary>
		/// Calls a void method whose one argument is a new local reference (string or array), then
		/// releases that reference even if the call throws.
		/// </summary>
		internal static unsafe void CallWithLocalRef (IJavaObject self, string name, string signature, IntPtr local_ref)
		{
			// The local reference already exists on entry, because the caller creates it while
			// building the argument, so it is freed here and not by the caller.
			try {
				JValue* __args = stackalloc JValue [] { new JValue (local_ref) };
				JNIEnv.CallVoidMethod (self.Handle, GetMethodID (self, name, signature), __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_ref);
			}
		}
	}

	/// <summary>
	/// Wraps a Java object implementing WebSocket.WebSocketConnectionObserver that has no dedicated
	/// managed class.
	/// </summary>
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocket$WebSocketConnectionObserver", DoNotGenerateAcw=true)]
	internal sealed class IWebSocketWebSocketConnectionObserverInvoker : global::Java.Lang.Object, IWebSocketWebSocketConnectionObserver {

		public IWebSocketWebSocketConnectionObserverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public void OnBinaryMessage (byte[] p0) => IWebSocketInvoker.CallWithLocalRef (this, "onBinaryMessage", "([B)V", JNIEnv.NewArray (p0));

		/// <summary>
		/// There are two arguments, so CallWithLocalRef does not fit; only the string needs a local
		/// reference, since the close reason is already a Java peer.
		/// </summary>
		public unsafe void OnClose (WebSocketWebSocketConnectionObserverWebSocketCloseNotification p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [] { new JValue (p0), new JValue (native_p1) };
				JNIEnv.CallVoidMethod (Handle, IWebSocketInvoker.GetMethodID (this, "onClose", "(Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		public void OnOpen () => JNIEnv.CallVoidMethod (Handle, IWebSocketInvoker.GetMethodID (this, "onOpen", "()V"));

		public void OnRawTextMessage (byte[] p0) => IWebSocketInvoker.CallWithLocalRef (this, "onRawTextMessage", "([B)V", JNIEnv.NewArray (p0));

		public void OnTextMessage (string p0) => IWebSocketInvoker.CallWithLocalRef (this, "onTextMessage", "(Ljava/lang/String;)V", JNIEnv.NewString (p0));
	}
}
