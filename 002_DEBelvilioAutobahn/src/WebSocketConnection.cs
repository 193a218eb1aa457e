/*
 * Wraps the Java class de.belvilio.autobahn.WebSocketConnection so managed code can connect to a
 * URI with an observer, optional subprotocols and options, send text, raw text and binary
 * payloads, reconnect and disconnect. Each managed member builds a JNI argument list and calls the
 * Java method through the shared static _members table, using an id made of the Java method name,
 * a dot and the JNI signature. For calls that start in Java, the Register attribute on each member
 * names a Get...Handler method that returns a cached delegate to a static n_ callback. That
 * callback turns the JNI handles into managed objects and runs the virtual managed member, so
 * subclass overrides take part in both directions. Arrays are copied across in both directions
 * around each call, so changes one side makes to an array reach the other side.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn {
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']"
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocketConnection", DoNotGenerateAcw=true)]
	public partial class WebSocketConnection : global::Java.Lang.Object, global::DE.Belvilio.Autobahn.IWebSocket {
		/// <summary>
		/// JNI lookup table for this Java class, shared by every instance and by all the calls
		/// below; it resolves method IDs from the "name.signature" ids.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketConnection", typeof (WebSocketConnection));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This override and ThresholdType report this class's Java class handle and managed type
		/// to the base Java.Lang.Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this peer takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		protected WebSocketConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/constructor[@name='WebSocketConnection' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WebSocketConnection () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, so returning
			// avoids creating a second Java object for it.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the signature of the no-argument Java constructor, which is why null is
			// passed for the argument list.
			const string __id = "()V";
			// The runtime type, not WebSocketConnection, is passed so that a managed subclass has
			// its own Java class instantiated and Java calls can reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new object arrives as a local reference; TransferLocalRef makes this peer own it
			// and release the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the Java-to-managed isConnected call. GetIsConnectedHandler, named in the
		/// Register attribute, creates it on its first call and returns the same one afterwards.
		/// </summary>
		static Delegate cb_isConnected;
#pragma warning disable 0169
		static Delegate GetIsConnectedHandler ()
		{
			if (cb_isConnected == null)
				cb_isConnected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsConnected);
			return cb_isConnected;
		}

		static bool n_IsConnected (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the Java caller, so DoNotTransfer finds the peer without
			// taking over or deleting that reference.
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A boolean goes back to Java by value, so there is no reference to create or release
			// here.
			return __this.IsConnected;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='isConnected' and count(parameter)=0]"
			[Register ("isConnected", "()Z", "GetIsConnectedHandler")]
			get {
				const string __id = "isConnected.()Z";
				// Calls the Java isConnected of the object's actual class and returns its result
				// unchanged.
				bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __result;
			}
		}

		/// <summary>
		/// Delegate for the two-argument connect callback. Its long name encodes the JNI signature
		/// so that each connect overload gets a separate delegate.
		/// </summary>
		static Delegate cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_;
#pragma warning disable 0169
		static Delegate GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Handler ()
		{
			if (cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_ == null)
				cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_);
			return cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_;
		}

		/// <summary>
		/// Each handle argument is wrapped with DoNotTransfer because the references stay owned by
		/// the Java caller for the duration of the call.
		/// </summary>
		static void n_Connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webSocketURI, IntPtr native_connectionObserver)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var webSocketURI = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_webSocketURI, JniHandleOwnership.DoNotTransfer);
			// The observer is looked up as the managed interface type, so either a managed
			// implementation or a wrapped Java implementation can come back.
			var connectionObserver = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver> (native_connectionObserver, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual two-argument Connect, so an override handles calls that start in
			// Java.
			__this.Connect (webSocketURI, connectionObserver);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver']"
		[Register ("connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;)V", "GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Handler")]
		public virtual unsafe void Connect (global::Java.Net.URI webSocketURI, global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver connectionObserver)
		{
			// The id has to match the Java method name and signature exactly; the three connect
			// overloads differ only in their signature part.
			const string __id = "connect.(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null URI or observer is passed as a zero handle, which Java sees as null;
			// otherwise the peer's existing handle is passed without a new reference.
			__args [0] = new JniArgumentValue (webSocketURI == null ? IntPtr.Zero : ((global::Java.Lang.Object) webSocketURI).Handle);
			__args [1] = new JniArgumentValue (connectionObserver == null ? IntPtr.Zero : ((global::Java.Lang.Object) connectionObserver).Handle);
			// Calls the Java two-argument connect and returns nothing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the three-argument connect callback, which adds WebSocketOptions.
		/// </summary>
		static Delegate cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_;
#pragma warning disable 0169
		static Delegate GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_Handler ()
		{
			if (cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ == null)
				cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_);
			return cb_connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_;
		}

		static void n_Connect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webSocketURI, IntPtr native_connectionObserver, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var webSocketURI = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_webSocketURI, JniHandleOwnership.DoNotTransfer);
			var connectionObserver = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver> (native_connectionObserver, JniHandleOwnership.DoNotTransfer);
			// The options are wrapped with DoNotTransfer, like the other arguments, so the Java
			// caller keeps its reference.
			var options = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual three-argument Connect so that a managed override takes the call.
			__this.Connect (webSocketURI, connectionObserver, options);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.net.URI'] and parameter[2][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver'] and parameter[3][@type='de.belvilio.autobahn.WebSocketOptions']"
		[Register ("connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V", "GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_Handler")]
		public virtual unsafe void Connect (global::Java.Net.URI webSocketURI, global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver connectionObserver, global::DE.Belvilio.Autobahn.WebSocketOptions options)
		{
			const string __id = "connect.(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (webSocketURI == null ? IntPtr.Zero : ((global::Java.Lang.Object) webSocketURI).Handle);
			__args [1] = new JniArgumentValue (connectionObserver == null ? IntPtr.Zero : ((global::Java.Lang.Object) connectionObserver).Handle);
			// Options follow the same null-to-zero-handle rule as the URI and the observer.
			__args [2] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
			// Calls the Java three-argument connect; the argument order must match the signature
			// in the id.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the four-argument connect callback, which also carries a String[] of
		/// subprotocols.
		/// </summary>
		static Delegate cb_connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_;
#pragma warning disable 0169
		static Delegate GetConnect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_Handler ()
		{
			if (cb_connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ == null)
				cb_connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_);
			return cb_connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_;
		}

		static void n_Connect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webSocketURI, IntPtr native_subprotocols, IntPtr native_connectionObserver, IntPtr native_options)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var webSocketURI = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_webSocketURI, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java String[] into a new managed array, so the managed method
			// works on a copy rather than on the Java array itself.
			var subprotocols = (string[]) JNIEnv.GetArray (native_subprotocols, JniHandleOwnership.DoNotTransfer, typeof (string));
			var connectionObserver = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver> (native_connectionObserver, JniHandleOwnership.DoNotTransfer);
			var options = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.Connect (webSocketURI, subprotocols, connectionObserver, options);
			// When an array was passed, any changes the managed method made to the copy are
			// written back into the Java array so the Java caller sees them.
			if (subprotocols != null)
				JNIEnv.CopyArray (subprotocols, native_subprotocols);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='connect' and count(parameter)=4 and parameter[1][@type='java.net.URI'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver'] and parameter[4][@type='de.belvilio.autobahn.WebSocketOptions']"
		[Register ("connect", "(Ljava/net/URI;[Ljava/lang/String;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V", "GetConnect_Ljava_net_URI_arrayLjava_lang_String_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_Handler")]
		public virtual unsafe void Connect (global::Java.Net.URI webSocketURI, string[] subprotocols, global::DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver connectionObserver, global::DE.Belvilio.Autobahn.WebSocketOptions options)
		{
			// The signature's [Ljava/lang/String; part marks the second argument as a Java String
			// array.
			const string __id = "connect.(Ljava/net/URI;[Ljava/lang/String;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V";
			// NewArray copies the managed subprotocols into a new Java array held as a local
			// reference, which the finally block below releases.
			IntPtr native_subprotocols = JNIEnv.NewArray (subprotocols);
			// The try ensures that the copy-back and the release of the local array reference
			// still happen if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (webSocketURI == null ? IntPtr.Zero : ((global::Java.Lang.Object) webSocketURI).Handle);
				// The Java array handle is passed directly because the managed string[] cannot
				// cross JNI.
				__args [1] = new JniArgumentValue (native_subprotocols);
				__args [2] = new JniArgumentValue (connectionObserver == null ? IntPtr.Zero : ((global::Java.Lang.Object) connectionObserver).Handle);
				__args [3] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				// Calls the Java four-argument connect with URI, subprotocols, observer and
				// options in that order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release happen only when a managed array was passed. Example: for
				// {"a","b"}, if Java replaces element 1 with "c", the caller's array reads
				// {"a","c"} afterwards.
				if (subprotocols != null) {
					JNIEnv.CopyArray (native_subprotocols, subprotocols);
					// Releases the local reference from NewArray so that repeated calls do not
					// pile up local references.
					JNIEnv.DeleteLocalRef (native_subprotocols);
				}
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed createReader call, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_createReader;
#pragma warning disable 0169
		static Delegate GetCreateReaderHandler ()
		{
			if (cb_createReader == null)
				cb_createReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateReader);
			return cb_createReader;
		}

		static void n_CreateReader (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual CreateReader so that a managed subclass override handles the call
			// from Java.
			__this.CreateReader ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='createReader' and count(parameter)=0]"
		[Register ("createReader", "()V", "GetCreateReaderHandler")]
		protected virtual unsafe void CreateReader ()
		{
			// Calls the Java createReader with no arguments; the method is protected, so only
			// subclasses call it from managed code.
			const string __id = "createReader.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the createWriter callback, cached the same way as the one for createReader.
		/// </summary>
		static Delegate cb_createWriter;
#pragma warning disable 0169
		static Delegate GetCreateWriterHandler ()
		{
			if (cb_createWriter == null)
				cb_createWriter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateWriter);
			return cb_createWriter;
		}

		static void n_CreateWriter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual CreateWriter so that an override takes the Java call.
			__this.CreateWriter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='createWriter' and count(parameter)=0]"
		[Register ("createWriter", "()V", "GetCreateWriterHandler")]
		protected virtual unsafe void CreateWriter ()
		{
			// Calls the Java createWriter with no arguments and no result.
			const string __id = "createWriter.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the disconnect callback, created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual Disconnect so that an override handles calls made from Java.
			__this.Disconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler")]
		public virtual unsafe void Disconnect ()
		{
			const string __id = "disconnect.()V";
			// Calls the Java disconnect on this object with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for the processAppMessage callback, which carries one object argument.
		/// </summary>
		static Delegate cb_processAppMessage_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetProcessAppMessage_Ljava_lang_Object_Handler ()
		{
			if (cb_processAppMessage_Ljava_lang_Object_ == null)
				cb_processAppMessage_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessAppMessage_Ljava_lang_Object_);
			return cb_processAppMessage_Ljava_lang_Object_;
		}

		static void n_ProcessAppMessage_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The message is wrapped as a plain Java.Lang.Object because the Java parameter type
			// is java.lang.Object.
			var message = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_message, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual ProcessAppMessage so that a subclass override receives the message.
			__this.ProcessAppMessage (message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='processAppMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']"
		[Register ("processAppMessage", "(Ljava/lang/Object;)V", "GetProcessAppMessage_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ProcessAppMessage (global::Java.Lang.Object message)
		{
			const string __id = "processAppMessage.(Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null message is passed as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			// Calls the Java processAppMessage with the single message argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the reconnect callback, which returns a boolean to Java.
		/// </summary>
		static Delegate cb_reconnect;
#pragma warning disable 0169
		static Delegate GetReconnectHandler ()
		{
			if (cb_reconnect == null)
				cb_reconnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Reconnect);
			return cb_reconnect;
		}

		static bool n_Reconnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean from the virtual Reconnect goes back to Java by value.
			return __this.Reconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='reconnect' and count(parameter)=0]"
		[Register ("reconnect", "()Z", "GetReconnectHandler")]
		public virtual unsafe bool Reconnect ()
		{
			const string __id = "reconnect.()Z";
			// Calls the Java reconnect and returns the boolean it produces unchanged.
			bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __result;
		}

		/// <summary>
		/// Delegate for the scheduleReconnect callback, cached like the others.
		/// </summary>
		static Delegate cb_scheduleReconnect;
#pragma warning disable 0169
		static Delegate GetScheduleReconnectHandler ()
		{
			if (cb_scheduleReconnect == null)
				cb_scheduleReconnect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ScheduleReconnect);
			return cb_scheduleReconnect;
		}

		static bool n_ScheduleReconnect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual ScheduleReconnect so that an override decides the result Java
			// receives.
			return __this.ScheduleReconnect ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='scheduleReconnect' and count(parameter)=0]"
		[Register ("scheduleReconnect", "()Z", "GetScheduleReconnectHandler")]
		protected virtual unsafe bool ScheduleReconnect ()
		{
			const string __id = "scheduleReconnect.()Z";
			// Calls the Java scheduleReconnect, which is protected in managed code, and returns
			// its boolean result.
			bool __result = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __result;
		}

		/// <summary>
		/// Delegate for the sendBinaryMessage callback, which takes a Java byte[].
		/// </summary>
		static Delegate cb_sendBinaryMessage_arrayB;
#pragma warning disable 0169
		static Delegate GetSendBinaryMessage_arrayBHandler ()
		{
			if (cb_sendBinaryMessage_arrayB == null)
				cb_sendBinaryMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendBinaryMessage_arrayB);
			return cb_sendBinaryMessage_arrayB;
		}

		static void n_SendBinaryMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte[] into a new managed array for the managed method to
			// use.
			var payload = (byte[]) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendBinaryMessage (payload);
			// Writes back any changes the managed method made. Example: for a 3-byte payload
			// {1,2,3}, if an override sets element 0 to 9, the Java array becomes {9,2,3}.
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='sendBinaryMessage' and count(parameter)=1 and parameter[1][@type='byte[]']"
		[Register ("sendBinaryMessage", "([B)V", "GetSendBinaryMessage_arrayBHandler")]
		public virtual unsafe void SendBinaryMessage (byte[] payload)
		{
			const string __id = "sendBinaryMessage.([B)V";
			// NewArray copies the managed bytes into a new Java byte[] held as a local reference,
			// which the finally block releases.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				// Calls the Java sendBinaryMessage with the copied array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only when a managed array was passed: the Java-side contents are copied back
				// into payload, and then the local array reference is released, even if the call
				// threw.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		/// <summary>
		/// Delegate for the sendRawTextMessage callback, which also takes a Java byte[].
		/// </summary>
		static Delegate cb_sendRawTextMessage_arrayB;
#pragma warning disable 0169
		static Delegate GetSendRawTextMessage_arrayBHandler ()
		{
			if (cb_sendRawTextMessage_arrayB == null)
				cb_sendRawTextMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendRawTextMessage_arrayB);
			return cb_sendRawTextMessage_arrayB;
		}

		static void n_SendRawTextMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte[] is copied into a managed array before the virtual SendRawTextMessage
			// runs.
			var payload = (byte[]) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendRawTextMessage (payload);
			// Changes made by the managed method are copied back into the Java caller's array.
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='sendRawTextMessage' and count(parameter)=1 and parameter[1][@type='byte[]']"
		[Register ("sendRawTextMessage", "([B)V", "GetSendRawTextMessage_arrayBHandler")]
		public virtual unsafe void SendRawTextMessage (byte[] payload)
		{
			const string __id = "sendRawTextMessage.([B)V";
			// Copies payload into a new local Java byte[] in the same way that SendBinaryMessage
			// does.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies the Java-side bytes back into payload and releases the local reference;
				// both steps are skipped when no array was passed.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		/// <summary>
		/// Delegate for the sendTextMessage callback, which takes a java.lang.String.
		/// </summary>
		static Delegate cb_sendTextMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendTextMessage_Ljava_lang_String_Handler ()
		{
			if (cb_sendTextMessage_Ljava_lang_String_ == null)
				cb_sendTextMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTextMessage_Ljava_lang_String_);
			return cb_sendTextMessage_Ljava_lang_String_;
		}

		static void n_SendTextMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string without taking over the caller's
			// reference.
			var payload = JNIEnv.GetString (native_payload, JniHandleOwnership.DoNotTransfer);
			// Runs the virtual SendTextMessage so that an override handles the text sent from
			// Java.
			__this.SendTextMessage (payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection']/method[@name='sendTextMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']"
		[Register ("sendTextMessage", "(Ljava/lang/String;)V", "GetSendTextMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void SendTextMessage (string payload)
		{
			const string __id = "sendTextMessage.(Ljava/lang/String;)V";
			// NewString creates a local Java string reference that must be released after the
			// call.
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the string reference whether or not the Java call threw; strings are
				// immutable, so unlike arrays there is nothing to copy back.
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

	}
}
