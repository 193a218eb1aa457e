/*
 * Exposes the seven constants of a Java enum as static properties. Each property read calls
 * GetField, which takes the class reference from _members, looks up the static field by its name
 * and by __sig, reads it and wraps the result. Nothing is cached in this class, so every read
 * repeats the JNI lookup and field read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn
{
	/// <summary>
	/// Binds the Java enum WebSocket.WebSocketConnectionObserver.WebSocketCloseNotification. Each constant is
	/// read from the Java static field, so the same Java object always comes back as the same wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification", DoNotGenerateAcw=true)]
	public sealed class WebSocketWebSocketConnectionObserverWebSocketCloseNotification : global::Java.Lang.Enum {

		/// <summary>
		/// The JNI type descriptor of the enum class itself, because each constant's field has the
		/// enum's own type; with another value GetStaticFieldID would not find the field.
		/// </summary>
		const string __sig = "Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;";
		/// <summary>
		/// Resolves the Java class by its JNI name; GetField needs its PeerReference handle for the
		/// field lookup and read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification", typeof (WebSocketWebSocketConnectionObserverWebSocketCloseNotification));

		/// <summary>
		/// Only the binding creates these wrappers from raw handles, as GetField does.
		/// </summary>
		internal WebSocketWebSocketConnectionObserverWebSocketCloseNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The string passed to GetField must match the Java field name exactly; the Register
		/// attribute carries the same name.
		/// </summary>
		[Register ("CANNOT_CONNECT")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification CannotConnect => GetField ("CANNOT_CONNECT");

		[Register ("CONNECTION_LOST")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification ConnectionLost => GetField ("CONNECTION_LOST");

		[Register ("INTERNAL_ERROR")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification InternalError => GetField ("INTERNAL_ERROR");

		[Register ("NORMAL")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification Normal => GetField ("NORMAL");

		[Register ("PROTOCOL_ERROR")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification ProtocolError => GetField ("PROTOCOL_ERROR");

		[Register ("RECONNECT")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification Reconnect => GetField ("RECONNECT");

		[Register ("SERVER_ERROR")]
		public static WebSocketWebSocketConnectionObserverWebSocketCloseNotification ServerError => GetField ("SERVER_ERROR");

		static WebSocketWebSocketConnectionObserverWebSocketCloseNotification GetField (string name)
		{
			var class_ref = _members.JniPeerType.PeerReference.Handle;
			// TransferLocalRef hands the local reference returned by GetStaticObjectField to the
			// wrapper, so this method does not delete it.
			return GetObject<WebSocketWebSocketConnectionObserverWebSocketCloseNotification> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, name, __sig)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
