/*
 * Exposes a second Java thread class to managed code, taking the same construction inputs as the
 * reader: a handler, a socket, options and a thread name. Forward and WriteMessageToBuffer are
 * public entry points, while ProcessMessage, ProcessAppMessage and the two SendFrame overloads are
 * protected, so subclasses can override or call them. Every call goes through the static _members
 * table to the Java method, and each method also has a static entry point that Java uses to reach
 * a managed override. One SendFrame overload takes a whole byte array; the other adds an offset
 * and a length that are passed on unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn {
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']"
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocketWriter", DoNotGenerateAcw=true)]
	public class WebSocketWriter : global::Java.Lang.Thread {

		/// <summary>
		/// Class handle from the shared table; reading it forces _members to be initialized first.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The same table as the static field, exposed through each instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, keeping them consistent with the Java class
		/// this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether the given reference is
		/// taken over.
		/// </summary>
		protected WebSocketWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-class JNI metadata shared by every instance, keyed by the Java class name so that
		/// method IDs are looked up once and reused.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketWriter", typeof (WebSocketWriter));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/constructor[@name='WebSocketWriter' and count(parameter)=4 and parameter[1][@type='android.os.Handler'] and parameter[2][@type='java.net.Socket'] and parameter[3][@type='de.belvilio.autobahn.WebSocketOptions'] and parameter[4][@type='java.lang.String']]"
		[Android.Runtime.RegisterAttribute (".ctor", "(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", "")]
		public unsafe WebSocketWriter (global::Android.OS.Handler master, global::Java.Net.Socket socket, global::DE.Belvilio.Autobahn.WebSocketOptions options, string threadName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Already bound, for example when Java created the object and is running this
			// constructor; skip creating another Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Local reference for the thread name, freed in finally once the Java constructor has
			// run.
			IntPtr native_threadName = Android.Runtime.JNIEnv.NewString (threadName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null handler, socket or options becomes Java null through a zero handle; the
				// order follows the constructor signature.
				__args [0] = new JniArgumentValue ((master == null) ? IntPtr.Zero : ((global::Java.Lang.Object) master).Handle);
				__args [1] = new JniArgumentValue ((socket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) socket).Handle);
				__args [2] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [3] = new JniArgumentValue (native_threadName);
				// GetType() selects the subclass's Java type when a managed subclass is being
				// constructed, so its overrides are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", GetType (), __args);
				// Bound before FinishCreateInstance so that callbacks made during the Java
				// constructor reach this instance; the local reference now belongs to this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Handler;Ljava/net/Socket;Lde/belvilio/autobahn/WebSocketOptions;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_threadName);
			}
		}

		/// <summary>
		/// Lazily built bridge for Forward, kept in a static field so that registration reuses it.
		/// </summary>
		static Delegate cb_forward_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetForward_Ljava_lang_Object_Handler ()
		{
			if (cb_forward_Ljava_lang_Object_ == null)
				cb_forward_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Forward_Ljava_lang_Object_);
			return cb_forward_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java entry for forward: resolves this instance and the message, which may be null, and
		/// calls the virtual Forward.
		/// </summary>
		static void n_Forward_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? message = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Forward (message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='forward' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("forward", "(Ljava/lang/Object;)V", "GetForward_Ljava_lang_Object_Handler")]
		public virtual unsafe void Forward (global::Java.Lang.Object? message)
		{
			const string __id = "forward.(Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			// Dispatch is virtual for this exact type and non-virtual when a managed subclass
			// calls base, which keeps a Java call from looping back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Bridge for processAppMessage, built on first request like the others.
		/// </summary>
		static Delegate cb_processAppMessage_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetProcessAppMessage_Ljava_lang_Object_Handler ()
		{
			if (cb_processAppMessage_Ljava_lang_Object_ == null)
				cb_processAppMessage_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessAppMessage_Ljava_lang_Object_);
			return cb_processAppMessage_Ljava_lang_Object_;
		}

		static void n_ProcessAppMessage_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator changes nothing at runtime, so a Java null still reaches
			// ProcessAppMessage as null.
			global::Java.Lang.Object msg = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessAppMessage (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='processAppMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("processAppMessage", "(Ljava/lang/Object;)V", "GetProcessAppMessage_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ProcessAppMessage (global::Java.Lang.Object msg)
		{
			const string __id = "processAppMessage.(Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null msg is still passed as a zero handle, even though the parameter is not marked
			// nullable.
			__args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Bridge for processMessage, following the same pattern as processAppMessage.
		/// </summary>
		static Delegate cb_processMessage_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetProcessMessage_Ljava_lang_Object_Handler ()
		{
			if (cb_processMessage_Ljava_lang_Object_ == null)
				cb_processMessage_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ProcessMessage_Ljava_lang_Object_);
			return cb_processMessage_Ljava_lang_Object_;
		}

		static void n_ProcessMessage_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object msg = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_msg, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessMessage (msg);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='processMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("processMessage", "(Ljava/lang/Object;)V", "GetProcessMessage_Ljava_lang_Object_Handler")]
		protected virtual unsafe void ProcessMessage (global::Java.Lang.Object msg)
		{
			// The key pairs the Java name with its signature for the cached method ID lookup in
			// _members.
			const string __id = "processMessage.(Ljava/lang/Object;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((msg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) msg).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Bridge for the three-argument sendFrame; the five-argument overload has its own field
		/// because the two JNI signatures differ.
		/// </summary>
		static Delegate cb_sendFrame_IZarrayB;
#pragma warning disable 0169
		static Delegate GetSendFrame_IZarrayBHandler ()
		{
			if (cb_sendFrame_IZarrayB == null)
				cb_sendFrame_IZarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool, IntPtr>) n_SendFrame_IZarrayB);
			return cb_sendFrame_IZarrayB;
		}

		/// <summary>
		/// Java passes opcode and fin as plain values; only the byte array needs converting.
		/// </summary>
		static void n_SendFrame_IZarrayB (IntPtr jnienv, IntPtr native__this, int opcode, bool fin, IntPtr native_payload)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java bytes into a new managed array, or gives null if Java passed null.
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendFrame (opcode, fin, payload!);
			// Copies the array back after the override returns, so in-place edits reach the Java
			// caller.
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='sendFrame' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]']]"
		[Register ("sendFrame", "(IZ[B)V", "GetSendFrame_IZarrayBHandler")]
		protected virtual unsafe void SendFrame (int opcode, bool fin, byte[]? payload)
		{
			const string __id = "sendFrame.(IZ[B)V";
			// A Java copy of the payload, made for the duration of the call.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (opcode);
				// fin goes as a JNI boolean; the order matches (IZ[B)V: opcode, fin, payload.
				__args [1] = new JniArgumentValue (fin);
				__args [2] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java-side changes back into the caller's array and frees the copy;
				// skipped for a null payload.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		/// <summary>
		/// Separate bridge for the overload that takes an offset and a length.
		/// </summary>
		static Delegate cb_sendFrame_IZarrayBII;
#pragma warning disable 0169
		static Delegate GetSendFrame_IZarrayBIIHandler ()
		{
			if (cb_sendFrame_IZarrayBII == null)
				cb_sendFrame_IZarrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool, IntPtr, int, int>) n_SendFrame_IZarrayBII);
			return cb_sendFrame_IZarrayBII;
		}

		static void n_SendFrame_IZarrayBII (IntPtr jnienv, IntPtr native__this, int opcode, bool fin, IntPtr native_payload, int offset, int length)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? payload = (byte[]?) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// offset and length pass through as given; this entry does not check them against the
			// array.
			__this.SendFrame (opcode, fin, payload!, offset, length);
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='sendFrame' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='byte[]'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("sendFrame", "(IZ[BII)V", "GetSendFrame_IZarrayBIIHandler")]
		protected virtual unsafe void SendFrame (int opcode, bool fin, byte[]? payload, int offset, int length)
		{
			const string __id = "sendFrame.(IZ[BII)V";
			// The whole managed array is copied to Java regardless of offset and length; for
			// example, a 10-byte array with offset 2 and length 5 sends all 10 bytes plus the two
			// ints.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (opcode);
				__args [1] = new JniArgumentValue (fin);
				__args [2] = new JniArgumentValue (native_payload);
				__args [3] = new JniArgumentValue (offset);
				// offset and length go unchecked here and follow the array, in the order of
				// (IZ[BII)V.
				__args [4] = new JniArgumentValue (length);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (payload != null) {
					// The whole array is copied back, not just the slice from offset for length
					// bytes.
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
			}
		}

		/// <summary>
		/// Bridge for writeMessageToBuffer, which takes an Android Message rather than a plain
		/// object.
		/// </summary>
		static Delegate cb_writeMessageToBuffer_Landroid_os_Message_;
#pragma warning disable 0169
		static Delegate GetWriteMessageToBuffer_Landroid_os_Message_Handler ()
		{
			if (cb_writeMessageToBuffer_Landroid_os_Message_ == null)
				cb_writeMessageToBuffer_Landroid_os_Message_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteMessageToBuffer_Landroid_os_Message_);
			return cb_writeMessageToBuffer_Landroid_os_Message_;
		}

		static void n_WriteMessageToBuffer_Landroid_os_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::DE.Belvilio.Autobahn.WebSocketWriter __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Message without taking its reference; a null still passes through
			// despite the operator.
			global::Android.OS.Message message = global::Java.Lang.Object.GetObject<global::Android.OS.Message> (native_message, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteMessageToBuffer (message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketWriter']/method[@name='writeMessageToBuffer' and count(parameter)=1 and parameter[1][@type='android.os.Message']]"
		[Register ("writeMessageToBuffer", "(Landroid/os/Message;)V", "GetWriteMessageToBuffer_Landroid_os_Message_Handler")]
		public virtual unsafe void WriteMessageToBuffer (global::Android.OS.Message message)
		{
			const string __id = "writeMessageToBuffer.(Landroid/os/Message;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
			// A null message becomes a zero handle, which Java receives as null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
