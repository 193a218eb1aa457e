/*
 * Lets .NET code act as, or subclass, a Java WebSocket connection observer. Java calls into .NET
 * through a static entry point for each callback. Each entry point turns JNI handles into managed
 * objects and then calls the matching virtual method, so a subclass override runs. The virtual
 * methods call the Java implementation of the same callback. Arguments are converted to temporary
 * Java objects for that call and released afterwards. Byte arrays are copied in both directions
 * around every call, so edits to a payload are visible on both sides. All members share one
 * peer-member table, which holds the Java class and its method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace DE.Belvilio.Autobahn;

/// <summary>
/// Default observer implementation.
/// </summary>
[Register ("de/belvilio/autobahn/WebSocketConnectionHandler", DoNotGenerateAcw=true)]
public class WebSocketConnectionHandler : Java.Lang.Object, global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver {
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']"
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketConnectionHandler", typeof (WebSocketConnectionHandler));

	/// <summary>
	/// Raw JNI class handle taken from the shared peer-member table, for code that needs the Java
	/// class rather than an instance.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// This class and its managed type are reported as the dispatch threshold, which the invocation
	/// helpers compare against the object's runtime type to tell a plain instance from a managed
	/// subclass.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java object that already exists; the ownership flag tells whether this wrapper takes
	/// over the passed reference.
	/// </summary>
	protected WebSocketConnectionHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[Register (".ctor", "()V", "")]
	public unsafe WebSocketConnectionHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means the peer was already bound to a Java object before this body
		// ran, so no second Java instance is created.
		if (Handle != IntPtr.Zero)
			return;

		// GetType() rather than the declared type is passed so that a managed subclass is created
		// as its own Java class.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// The local reference returned by creation is handed over to this wrapper, which then owns
		// it.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs the Java constructor on the allocated instance; it takes this wrapper, so it has to
		// come after SetHandle.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	/// <summary>
	/// Cached callback that Java invokes for onBinaryMessage, built lazily by the getter below and
	/// reused afterwards.
	/// </summary>
	static Delegate? cb_onBinaryMessage_arrayB;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on OnBinaryMessage, so the runtime calls it to bind the Java
	/// method to n_OnBinaryMessage_arrayB through a JNINativeWrapper delegate.
	/// </summary>
	static Delegate GetOnBinaryMessage_arrayBHandler ()
	{
		if (cb_onBinaryMessage_arrayB == null)
			cb_onBinaryMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBinaryMessage_arrayB);
		return cb_onBinaryMessage_arrayB;
	}

	/// <summary>
	/// Entry point from Java: it resolves the managed wrapper without taking ownership of the
	/// reference, copies the Java byte array into a new managed array, and dispatches through the
	/// virtual method so any override runs.
	/// </summary>
	static void n_OnBinaryMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
	{
		var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnectionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.OnBinaryMessage (payload);
		// Writes the handler's changes to the managed copy back into the Java array, so in-place
		// edits reach the Java caller; a null Java array maps to null and is skipped.
		if (payload != null)
			JNIEnv.CopyArray (payload, native_payload);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']/method[@name='onBinaryMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("onBinaryMessage", "([B)V", "GetOnBinaryMessage_arrayBHandler")]
	public virtual unsafe void OnBinaryMessage (byte[]? payload)
	{
		// Copies the managed bytes into a new Java array for the call.
		IntPtr native_payload = JNIEnv.NewArray (payload);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_payload);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onBinaryMessage.([B)V", this, __args);
		} finally {
			// After the Java method returns, its edits to the array are copied back into the
			// caller's managed array and the local reference is freed; for a null payload both
			// steps are skipped.
			if (payload != null) {
				JNIEnv.CopyArray (native_payload, payload);
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}
	}

	static Delegate? cb_onClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetOnClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_Handler ()
	{
		if (cb_onClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_ == null)
			cb_onClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_);
		return cb_onClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_;
	}

	/// <summary>
	/// Java entry point for onClose: the close notification is wrapped as a managed object, and the
	/// Java string is converted to a managed string, before the virtual OnClose is called.
	/// </summary>
	static void n_OnClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_code, IntPtr native_reason)
	{
		var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnectionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var code = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWebSocketConnectionObserverWebSocketCloseNotification> (native_code, JniHandleOwnership.DoNotTransfer)!;
		string? reason = JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer);
		__this.OnClose (code, reason);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']/method[@name='onClose' and count(parameter)=2 and parameter[1][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver.WebSocketCloseNotification'] and parameter[2][@type='java.lang.String']]"
	[Register ("onClose", "(Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;Ljava/lang/String;)V", "GetOnClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_Handler")]
	public virtual unsafe void OnClose (global::DE.Belvilio.Autobahn.WebSocketWebSocketConnectionObserverWebSocketCloseNotification? code, string? reason)
	{
		IntPtr native_reason = JNIEnv.NewString (reason);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The notification is passed as its existing handle and no new reference is made, so
			// only the string needs releasing in the finally block.
			__args [0] = new JniArgumentValue (code == null ? IntPtr.Zero : ((global::Java.Lang.Object) code).Handle);
			__args [1] = new JniArgumentValue (native_reason);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onClose.(Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;Ljava/lang/String;)V", this, __args);
		} finally {
			// Frees the temporary Java string whether or not the call threw.
			JNIEnv.DeleteLocalRef (native_reason);
		}
	}

	static Delegate? cb_onOpen;
#pragma warning disable 0169
	static Delegate GetOnOpenHandler ()
	{
		if (cb_onOpen == null)
			cb_onOpen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOpen);
		return cb_onOpen;
	}

	/// <summary>
	/// Java entry point for onOpen; there are no arguments to convert, so it only resolves the
	/// wrapper and calls the virtual method.
	/// </summary>
	static void n_OnOpen (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnectionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnOpen ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']/method[@name='onOpen' and count(parameter)=0]"
	[Register ("onOpen", "()V", "GetOnOpenHandler")]
	public virtual unsafe void OnOpen ()
	{
		// With no arguments, the argument buffer is null.
		_members.InstanceMethods.InvokeVirtualVoidMethod ("onOpen.()V", this, null);
	}

	static Delegate? cb_onRawTextMessage_arrayB;
#pragma warning disable 0169
	static Delegate GetOnRawTextMessage_arrayBHandler ()
	{
		if (cb_onRawTextMessage_arrayB == null)
			cb_onRawTextMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRawTextMessage_arrayB);
		return cb_onRawTextMessage_arrayB;
	}

	/// <summary>
	/// Uses the same array round trip as the binary-message entry point: the handler works on a
	/// managed copy, and its changes are copied back into the Java array afterwards.
	/// </summary>
	static void n_OnRawTextMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
	{
		var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnectionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.OnRawTextMessage (payload);
		if (payload != null)
			JNIEnv.CopyArray (payload, native_payload);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']/method[@name='onRawTextMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[Register ("onRawTextMessage", "([B)V", "GetOnRawTextMessage_arrayBHandler")]
	public virtual unsafe void OnRawTextMessage (byte[]? payload)
	{
		IntPtr native_payload = JNIEnv.NewArray (payload);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_payload);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onRawTextMessage.([B)V", this, __args);
		} finally {
			// Mirrors OnBinaryMessage: edits made on the Java side are copied back into payload
			// before the local reference is released.
			if (payload != null) {
				JNIEnv.CopyArray (native_payload, payload);
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}
	}

	static Delegate? cb_onTextMessage_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetOnTextMessage_Ljava_lang_String_Handler ()
	{
		if (cb_onTextMessage_Ljava_lang_String_ == null)
			cb_onTextMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTextMessage_Ljava_lang_String_);
		return cb_onTextMessage_Ljava_lang_String_;
	}

	/// <summary>
	/// Strings are immutable, so unlike the byte-array callbacks nothing is copied back after the
	/// call.
	/// </summary>
	static void n_OnTextMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
	{
		var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnectionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? payload = JNIEnv.GetString (native_payload, JniHandleOwnership.DoNotTransfer);
		__this.OnTextMessage (payload);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnectionHandler']/method[@name='onTextMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("onTextMessage", "(Ljava/lang/String;)V", "GetOnTextMessage_Ljava_lang_String_Handler")]
	public virtual unsafe void OnTextMessage (string? payload)
	{
		IntPtr native_payload = JNIEnv.NewString (payload);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_payload);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onTextMessage.(Ljava/lang/String;)V", this, __args);
		} finally {
			// The temporary Java string is released even when the Java method throws.
			JNIEnv.DeleteLocalRef (native_payload);
		}
	}

}
