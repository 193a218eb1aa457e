/*
 * Exposes a Java thread class to managed code and lets Java call back into managed overrides of
 * its methods. The constructor hands a handler, a socket, options and a thread name to the Java
 * constructor through JNI, then binds the resulting object to this instance. Each Java method has
 * a virtual managed method that forwards to the Java implementation through the shared static
 * _members table. Each also has a static entry point, wrapped once in a cached delegate, that Java
 * invokes when a managed subclass overrides it. Byte arrays cross the boundary as copies, and each
 * side copies them back after the call so in-place edits survive.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn {
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']"
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocketReader", DoNotGenerateAcw=true)]
	public class WebSocketReader : global::Java.Lang.Thread {

		/// <summary>
		/// Raw JNI class handle, taken from the shared peer table; reading _members here ensures
		/// its static initializer has run first.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared peer table through the instance, so runtime code that holds only an
		/// object can reach this class's JNI metadata.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type returned here and below both come from _members, so
		/// they stay consistent with every method lookup in this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists instead of creating one;
		/// transfer says whether this instance takes over the given JNI reference.
		/// </summary>
		protected WebSocketReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One peer table per class, keyed by the Java class name and tied to this managed type;
		/// every constructor and method call below resolves and caches its JNI IDs through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketReader", typeof (WebSocketReader));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/constructor[@name='WebSocketReader' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='java.net.Socket'] and parameter[3][@type='de.belvilio.autobahn.WebSocketOptions'] and parameter[4][@type='java.lang.String']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", "")]
		public unsafe WebSocketReader (global::Android.OS.Handler master, global::Java.Net.Socket socket, global::DE.Belvilio.Autobahn.WebSocketOptions options, string threadName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A non-zero handle means a Java object is already bound to this instance, as when
			// Java itself created the object and is running this constructor; returning keeps a
			// second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the thread name to a Java string local reference; it must outlive the
			// constructor call and is released in the finally block.
			IntPtr native_threadName = Android.Runtime.JNIEnv.NewString (threadName);
			try {
				// Arguments live on the stack and must follow the order of the JNI signature:
				// handler, socket, options, name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((master == null) ? IntPtr.Zero : ((global::Java.Lang.Object) master).Handle);
				__args [1] = new JniArgumentValue ((socket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) socket).Handle);
				__args [2] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [3] = new JniArgumentValue (native_threadName);
				// Passing GetType() lets a managed subclass get an instance of its own Java
				// counterpart, so Java can reach its overridden callbacks.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance so that any call the Java
				// constructor makes back into an override can find this managed instance;
				// TransferLocalRef makes this object the owner of the returned reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the name's local reference is never leaked.
				JNIEnv.DeleteLocalRef (native_threadName);
			}
		}

		/// <summary>
		/// Cached JNI bridge delegate, shared by all instances and built on first request.
		/// </summary>
		static Delegate cb_notify_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Notify; the runtime calls it when registering native
		/// methods for a managed subclass that overrides Notify, and the null check builds the
		/// wrapper only once.
		/// </summary>
		static Delegate GetNotify_Ljava_lang_Object_Handler ()
		{
			if (cb_notify_Ljava_lang_Object_ == null)
				cb_notify_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Notify_Ljava_lang_Object_);
			return cb_notify_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-side entry point: finds the managed peer for the Java object, wraps the message and
		/// dispatches to the virtual Notify so that a subclass override runs.
		/// </summary>
		static void n_Notify_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because these references belong to the calling JNI frame; a null
			// message arrives as null.
			global::Java.Lang.Object? message = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Notify (message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='notify' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("notify", "(Ljava/lang/Object;)V", "GetNotify_Ljava_lang_Object_Handler")]
		protected virtual unsafe void Notify (global::Java.Lang.Object? message)
		{
			// The key joins the Java name and its JNI signature; _members resolves the method ID
			// from it and caches the ID for later calls.
			const string __id = "notify.(Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			// For an instance of exactly this type the call is dispatched virtually; for a managed
			// subclass calling its base it is made non-virtually, so Java does not bounce back
			// into the override and recurse.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onBinaryMessage_arrayB;
#pragma warning disable 0169
		static Delegate GetOnBinaryMessage_arrayBHandler ()
		{
			if (cb_onBinaryMessage_arrayB == null)
				cb_onBinaryMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBinaryMessage_arrayB);
			return cb_onBinaryMessage_arrayB;
		}

		static void n_OnBinaryMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a new managed array; a null Java array gives null.
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnBinaryMessage (payload);
			// Writes the managed array back after the handler returns, so changes an override made
			// in place are visible to the Java caller; for example, setting payload[0] to 7 leaves
			// 7 in the Java array too.
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onBinaryMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onBinaryMessage", "([B)V", "GetOnBinaryMessage_arrayBHandler")]
		protected virtual unsafe void OnBinaryMessage (byte[]? payload)
		{
			const string __id = "onBinaryMessage.([B)V";
			// Makes a Java copy of the managed bytes for the duration of the call.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java-side edits back into the caller's array, then frees the local
				// reference; with a null payload there is nothing to copy or free.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		static Delegate cb_onClose_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Register attribute on OnClose, using the same build-once caching
		/// as the other handlers.
		/// </summary>
		static Delegate GetOnClose_ILjava_lang_String_Handler ()
		{
			if (cb_onClose_ILjava_lang_String_ == null)
				cb_onClose_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnClose_ILjava_lang_String_);
			return cb_onClose_ILjava_lang_String_;
		}

		static void n_OnClose_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_reason)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java reason into a managed string; the null-forgiving operator only
			// silences the compiler, so a Java null still reaches OnClose as null.
			string? reason = Android.Runtime.JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer);
			__this.OnClose (code, reason!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onClose' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onClose", "(ILjava/lang/String;)V", "GetOnClose_ILjava_lang_String_Handler")]
		protected virtual unsafe void OnClose (int code, string? reason)
		{
			const string __id = "onClose.(ILjava/lang/String;)V";
			IntPtr native_reason = Android.Runtime.JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Order matches (ILjava/lang/String;)V: the int code first, then the reason
				// string.
				__args [0] = new JniArgumentValue (code);
				__args [1] = new JniArgumentValue (native_reason);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed unconditionally, unlike in the array wrappers, because a string is never
				// copied back.
				JNIEnv.DeleteLocalRef (native_reason);
			}
		}

		static Delegate cb_onHandshake_Z;
#pragma warning disable 0169
		static Delegate GetOnHandshake_ZHandler ()
		{
			if (cb_onHandshake_Z == null)
				cb_onHandshake_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnHandshake_Z);
			return cb_onHandshake_Z;
		}

		/// <summary>
		/// The boolean arrives already converted from the JNI value and is passed on unchanged.
		/// </summary>
		static void n_OnHandshake_Z (IntPtr jnienv, IntPtr native__this, bool success)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnHandshake (success);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onHandshake' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onHandshake", "(Z)V", "GetOnHandshake_ZHandler")]
		protected virtual unsafe void OnHandshake (bool success)
		{
			const string __id = "onHandshake.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (success);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onPing_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Connector for OnPing; the ping, pong and raw-text wrappers below all follow the same
		/// copy-in, call, copy-back pattern as OnBinaryMessage.
		/// </summary>
		static Delegate GetOnPing_arrayBHandler ()
		{
			if (cb_onPing_arrayB == null)
				cb_onPing_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPing_arrayB);
			return cb_onPing_arrayB;
		}

		static void n_OnPing_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnPing (payload);
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onPing' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onPing", "([B)V", "GetOnPing_arrayBHandler")]
		protected virtual unsafe void OnPing (byte[]? payload)
		{
			const string __id = "onPing.([B)V";
			// A Java copy of the ping bytes; any changes Java makes are copied back in the finally
			// block.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		static Delegate cb_onPong_arrayB;
#pragma warning disable 0169
		static Delegate GetOnPong_arrayBHandler ()
		{
			if (cb_onPong_arrayB == null)
				cb_onPong_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPong_arrayB);
			return cb_onPong_arrayB;
		}

		/// <summary>
		/// Entry for OnPong; an empty Java array becomes an empty managed array, and copying it
		/// back has no effect.
		/// </summary>
		static void n_OnPong_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.OnPong (payload);
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onPong' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onPong", "([B)V", "GetOnPong_arrayBHandler")]
		protected virtual unsafe void OnPong (byte[]? payload)
		{
			const string __id = "onPong.([B)V";
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		/// <summary>
		/// Delegate for the raw-text callback, which takes the message as bytes rather than as a
		/// string.
		/// </summary>
		static Delegate cb_onRawTextMessage_arrayB;
#pragma warning disable 0169
		static Delegate GetOnRawTextMessage_arrayBHandler ()
		{
			if (cb_onRawTextMessage_arrayB == null)
				cb_onRawTextMessage_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRawTextMessage_arrayB);
			return cb_onRawTextMessage_arrayB;
		}

		static void n_OnRawTextMessage_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The bytes are handed over without any text decoding in this wrapper.
			__this.OnRawTextMessage (payload);
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onRawTextMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onRawTextMessage", "([B)V", "GetOnRawTextMessage_arrayBHandler")]
		protected virtual unsafe void OnRawTextMessage (byte[]? payload)
		{
			const string __id = "onRawTextMessage.([B)V";
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		static Delegate cb_onTextMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnTextMessage_Ljava_lang_String_Handler ()
		{
			if (cb_onTextMessage_Ljava_lang_String_ == null)
				cb_onTextMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTextMessage_Ljava_lang_String_);
			return cb_onTextMessage_Ljava_lang_String_;
		}

		/// <summary>
		/// Unlike the byte-array handlers, the text is copied one way only, because a Java string
		/// cannot be changed in place.
		/// </summary>
		static void n_OnTextMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? payload = Android.Runtime.JNIEnv.GetString (native_payload, JniHandleOwnership.DoNotTransfer);
			// payload! has no runtime effect; a null Java string is passed on as null.
			__this.OnTextMessage (payload!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='onTextMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onTextMessage", "(Ljava/lang/String;)V", "GetOnTextMessage_Ljava_lang_String_Handler")]
		protected virtual unsafe void OnTextMessage (string? payload)
		{
			const string __id = "onTextMessage.(Ljava/lang/String;)V";
			// Creates a Java string copy of the payload; a null payload reaches Java as null.
			IntPtr native_payload = Android.Runtime.JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		/// <summary>
		/// Delegate for quit, the only method in this class without arguments.
		/// </summary>
		static Delegate cb_quit;
#pragma warning disable 0169
		static Delegate GetQuitHandler ()
		{
			if (cb_quit == null)
				cb_quit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Quit);
			return cb_quit;
		}

		/// <summary>
		/// Lets Java route quit to a managed override.
		/// </summary>
		static void n_Quit (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketReader __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Quit ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketReader']/method[@name='quit' and count(parameter)=0]"
		[Register ("quit", "()V", "GetQuitHandler")]
		public virtual unsafe void Quit ()
		{
			// Quit is public, unlike the protected callbacks above, so outside code can call it
			// while the callbacks stay reachable only from subclasses.
			const string __id = "quit.()V";
			// Null argument pointer because the signature ()V takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
