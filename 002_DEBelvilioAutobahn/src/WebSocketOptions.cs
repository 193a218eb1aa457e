/*
 * Wraps a Java options object so managed code can read and set its settings, with each property
 * forwarding over JNI to the matching Java getter or setter. All calls go through the single
 * static _members, which resolves and caches Java method IDs from strings that pair a method name
 * with its JNI signature. In the other direction, each property has a static n_ callback and a
 * handler factory named in its Register attribute, so a Java call can reach a managed override.
 * The constructors either adopt a Java object that already exists or create a new Java instance
 * and bind this wrapper to it.
 */
using System;
using Android.Runtime;

namespace DE.Belvilio.Autobahn
{
	// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']"
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocketOptions", DoNotGenerateAcw=true)]
	public class WebSocketOptions : global::Java.Lang.Object {

		/// <summary>
		/// Reads the JNI class handle straight from _members' peer type, the same handle
		/// ThresholdClass returns; it is static, so no instance or handle is needed to get it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery the shared static _members, so every lookup
		/// made on an instance resolves against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the binding runtime which Java class and managed type
		/// this wrapper declares, so it can tell an exact WebSocketOptions instance from a managed
		/// subclass when it picks how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is typeof(WebSocketOptions) as passed in
		/// its initializer below.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists: javaReference is its
		/// handle and transfer says whether this wrapper takes ownership of that reference or only
		/// borrows it.
		/// </summary>
		protected WebSocketOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/constructor[@name='WebSocketOptions' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe WebSocketOptions () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when something else created or bound the Java object first,
			// so returning here avoids allocating a second Java instance for the same wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature for a constructor that takes no arguments and returns void.
			const string __id = "()V";
			// Passing the runtime type rather than typeof(WebSocketOptions) lets a managed
			// subclass be created as its own Java type, and the null argument array matches the
			// empty "()V" signature.
			var __jobj = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the local reference to this wrapper. Setting the handle here,
			// before FinishCreateInstance, means the peer is already bound while construction
			// completes.
			SetHandle (__jobj.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments given to
			// StartCreateInstance; the two calls must use matching values and run in this order.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/constructor[@name='WebSocketOptions' and count(parameter)=1 and parameter[1][@type='de.belvilio.autobahn.WebSocketOptions']]"
		[Register (".ctor", "(Lde/belvilio/autobahn/WebSocketOptions;)V", "")]
		public unsafe WebSocketOptions (global::DE.Belvilio.Autobahn.WebSocketOptions other) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: an already bound wrapper does not
			// create another Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Signature for a constructor taking one de.belvilio.autobahn.WebSocketOptions
			// reference and returning void.
			const string __id = "(Lde/belvilio/autobahn/WebSocketOptions;)V";
			// A one-slot argument buffer on the stack, which is why the constructor is unsafe; it
			// lives only until this constructor returns.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null other is sent as IntPtr.Zero, which Java receives as null; a non-null one
			// passes its existing handle, so no new Java object is made for the argument.
			__args [0] = new global::Java.Interop.JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
			var __jobj = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__jobj.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback; it stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_getMaskClientFrames;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute, so the runtime calls it when binding the Java
		/// method to managed code. It creates the wrapped delegate on first use and returns that
		/// cached instance afterwards.
		/// </summary>
		static Delegate GetGetMaskClientFramesHandler ()
		{
			if (cb_getMaskClientFrames == null)
				cb_getMaskClientFrames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetMaskClientFrames);
			return cb_getMaskClientFrames;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this without taking ownership
		/// of the reference, then reads the virtual property, so a subclass override supplies the
		/// value Java gets.
		/// </summary>
		static bool n_GetMaskClientFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaskClientFrames;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setter callback, filled on first request like the getter's.
		/// </summary>
		static Delegate cb_setMaskClientFrames_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the setter callback once; the Action type matches a void JNI method taking a
		/// boolean.
		/// </summary>
		static Delegate GetSetMaskClientFrames_ZHandler ()
		{
			if (cb_setMaskClientFrames_Z == null)
				cb_setMaskClientFrames_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetMaskClientFrames_Z);
			return cb_setMaskClientFrames_Z;
		}

		/// <summary>
		/// Looks up the managed peer without owning the reference and assigns through the virtual
		/// property, so a managed override sees values set from Java.
		/// </summary>
		static void n_SetMaskClientFrames_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaskClientFrames = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a managed subclass can override it, and the n_ callbacks above route Java
		/// calls into such an override.
		/// </summary>
		public virtual unsafe bool MaskClientFrames {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getMaskClientFrames' and count(parameter)=0]"
			[Register ("getMaskClientFrames", "()Z", "GetGetMaskClientFramesHandler")]
			get {
				// The id joins the Java method name and JNI signature with a dot; here
				// "getMaskClientFrames.()Z" means no arguments returning a boolean, which _members
				// uses to find and cache the method ID.
				const string __id = "getMaskClientFrames.()Z";
				// Runs the Java getter through a virtual JNI call on this object's handle; null is
				// passed because the signature has no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// "(Z)V" takes one boolean and returns void, so the setter packs value into a single
			// argument slot.
			[Register ("setMaskClientFrames", "(Z)V", "GetSetMaskClientFrames_ZHandler")] set {
				const string __id = "setMaskClientFrames.(Z)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached getter delegate for the frame payload size, null until first requested.
		/// </summary>
		static Delegate cb_getMaxFramePayloadSize;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the callback once; the Func returns int to match the "()I" signature in
		/// the Register attribute below.
		/// </summary>
		static Delegate GetGetMaxFramePayloadSizeHandler ()
		{
			if (cb_getMaxFramePayloadSize == null)
				cb_getMaxFramePayloadSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxFramePayloadSize);
			return cb_getMaxFramePayloadSize;
		}

		/// <summary>
		/// Lets Java read the value through the managed property, so an override of
		/// MaxFramePayloadSize answers Java callers too.
		/// </summary>
		static int n_GetMaxFramePayloadSize (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxFramePayloadSize;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxFramePayloadSize_I;
#pragma warning disable 0169
		/// <summary>
		/// Setter handler factory; the Action takes an int to match "(I)V".
		/// </summary>
		static Delegate GetSetMaxFramePayloadSize_IHandler ()
		{
			if (cb_setMaxFramePayloadSize_I == null)
				cb_setMaxFramePayloadSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxFramePayloadSize_I);
			return cb_setMaxFramePayloadSize_I;
		}

		/// <summary>
		/// Assigns through the virtual property without taking ownership of native__this.
		/// </summary>
		static void n_SetMaxFramePayloadSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxFramePayloadSize = size;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter returns whatever the Java method returns; this wrapper adds no range check of
		/// its own on either get or set.
		/// </summary>
		public virtual unsafe int MaxFramePayloadSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getMaxFramePayloadSize' and count(parameter)=0]"
			[Register ("getMaxFramePayloadSize", "()I", "GetGetMaxFramePayloadSizeHandler")]
			get {
				// "getMaxFramePayloadSize.()I" splits at the dot into the method name and "()I",
				// no arguments returning a 32-bit int.
				const string __id = "getMaxFramePayloadSize.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setMaxFramePayloadSize", "(I)V", "GetSetMaxFramePayloadSize_IHandler")] set {
				const string __id = "setMaxFramePayloadSize.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// The single int argument is passed by value to the Java setter, with nothing
				// returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached getter delegate for the message payload size.
		/// </summary>
		static Delegate cb_getMaxMessagePayloadSize;
#pragma warning disable 0169
		static Delegate GetGetMaxMessagePayloadSizeHandler ()
		{
			// Created only when the field is still null, so repeated registrations reuse one
			// delegate.
			if (cb_getMaxMessagePayloadSize == null)
				cb_getMaxMessagePayloadSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxMessagePayloadSize);
			return cb_getMaxMessagePayloadSize;
		}

		/// <summary>
		/// Java-side reads of this value go through the managed property, so overrides apply.
		/// </summary>
		static int n_GetMaxMessagePayloadSize (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxMessagePayloadSize;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxMessagePayloadSize_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int setter callback once and caches it in the field above.
		/// </summary>
		static Delegate GetSetMaxMessagePayloadSize_IHandler ()
		{
			if (cb_setMaxMessagePayloadSize_I == null)
				cb_setMaxMessagePayloadSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxMessagePayloadSize_I);
			return cb_setMaxMessagePayloadSize_I;
		}

		/// <summary>
		/// Forwards a Java-side set to the managed property setter.
		/// </summary>
		static void n_SetMaxMessagePayloadSize_I (IntPtr jnienv, IntPtr native__this, int size)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxMessagePayloadSize = size;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like MaxFramePayloadSize, an int forwarded unchanged in both directions; any limits are
		/// enforced, if at all, by the Java implementation.
		/// </summary>
		public virtual unsafe int MaxMessagePayloadSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getMaxMessagePayloadSize' and count(parameter)=0]"
			[Register ("getMaxMessagePayloadSize", "()I", "GetGetMaxMessagePayloadSizeHandler")]
			get {
				const string __id = "getMaxMessagePayloadSize.()I";
				// Virtual Int32 call with no arguments, matching "()I".
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setMaxMessagePayloadSize", "(I)V", "GetSetMaxMessagePayloadSize_IHandler")] set {
				const string __id = "setMaxMessagePayloadSize.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Calls the Java setter virtually, so a Java subclass override is the one that
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached boolean getter delegate, null until the runtime requests it.
		/// </summary>
		static Delegate cb_getReceiveTextMessagesRaw;
#pragma warning disable 0169
		static Delegate GetGetReceiveTextMessagesRawHandler ()
		{
			// Created once; the Func returns bool to match the "()Z" signature.
			if (cb_getReceiveTextMessagesRaw == null)
				cb_getReceiveTextMessagesRaw = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetReceiveTextMessagesRaw);
			return cb_getReceiveTextMessagesRaw;
		}

		/// <summary>
		/// Reads through the virtual managed property on the peer found for native__this.
		/// </summary>
		static bool n_GetReceiveTextMessagesRaw (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReceiveTextMessagesRaw;
		}
#pragma warning restore 0169

		static Delegate cb_setReceiveTextMessagesRaw_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the boolean setter callback.
		/// </summary>
		static Delegate GetSetReceiveTextMessagesRaw_ZHandler ()
		{
			if (cb_setReceiveTextMessagesRaw_Z == null)
				cb_setReceiveTextMessagesRaw_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReceiveTextMessagesRaw_Z);
			return cb_setReceiveTextMessagesRaw_Z;
		}

		/// <summary>
		/// Passes the Java-side boolean through to the managed setter.
		/// </summary>
		static void n_SetReceiveTextMessagesRaw_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReceiveTextMessagesRaw = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean setting mapped to the Java pair getReceiveTextMessagesRaw and
		/// setReceiveTextMessagesRaw.
		/// </summary>
		public virtual unsafe bool ReceiveTextMessagesRaw {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getReceiveTextMessagesRaw' and count(parameter)=0]"
			[Register ("getReceiveTextMessagesRaw", "()Z", "GetGetReceiveTextMessagesRawHandler")]
			get {
				const string __id = "getReceiveTextMessagesRaw.()Z";
				// Virtual boolean call with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setReceiveTextMessagesRaw", "(Z)V", "GetSetReceiveTextMessagesRaw_ZHandler")] set {
				const string __id = "setReceiveTextMessagesRaw.(Z)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// One boolean argument, void return, matching "(Z)V".
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached getter delegate for the reconnect interval.
		/// </summary>
		static Delegate cb_getReconnectInterval;
#pragma warning disable 0169
		static Delegate GetGetReconnectIntervalHandler ()
		{
			// Lazily built int getter callback.
			if (cb_getReconnectInterval == null)
				cb_getReconnectInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReconnectInterval);
			return cb_getReconnectInterval;
		}

		/// <summary>
		/// Returns the managed property value to the Java caller.
		/// </summary>
		static int n_GetReconnectInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReconnectInterval;
		}
#pragma warning restore 0169

		static Delegate cb_setReconnectInterval_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int setter callback once.
		/// </summary>
		static Delegate GetSetReconnectInterval_IHandler ()
		{
			if (cb_setReconnectInterval_I == null)
				cb_setReconnectInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReconnectInterval_I);
			return cb_setReconnectInterval_I;
		}

		/// <summary>
		/// Assigns the Java-supplied reconnectInterval through the virtual property.
		/// </summary>
		static void n_SetReconnectInterval_I (IntPtr jnienv, IntPtr native__this, int reconnectInterval)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReconnectInterval = reconnectInterval;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int forwarded unchanged; its unit and meaning for zero or negative values are decided
		/// on the Java side.
		/// </summary>
		public virtual unsafe int ReconnectInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getReconnectInterval' and count(parameter)=0]"
			[Register ("getReconnectInterval", "()I", "GetGetReconnectIntervalHandler")]
			get {
				const string __id = "getReconnectInterval.()I";
				// Virtual Int32 call using the id "getReconnectInterval.()I".
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setReconnectInterval", "(I)V", "GetSetReconnectInterval_IHandler")] set {
				const string __id = "setReconnectInterval.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Sends the single int to the Java setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached getter delegate for the connect timeout.
		/// </summary>
		static Delegate cb_getSocketConnectTimeout;
#pragma warning disable 0169
		static Delegate GetGetSocketConnectTimeoutHandler ()
		{
			// Created on first request, reused afterwards.
			if (cb_getSocketConnectTimeout == null)
				cb_getSocketConnectTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSocketConnectTimeout);
			return cb_getSocketConnectTimeout;
		}

		/// <summary>
		/// Reads the timeout through the managed property so overrides apply.
		/// </summary>
		static int n_GetSocketConnectTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SocketConnectTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setSocketConnectTimeout_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the int setter callback once.
		/// </summary>
		static Delegate GetSetSocketConnectTimeout_IHandler ()
		{
			if (cb_setSocketConnectTimeout_I == null)
				cb_setSocketConnectTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSocketConnectTimeout_I);
			return cb_setSocketConnectTimeout_I;
		}

		/// <summary>
		/// Forwards timeoutMs to the managed setter unchanged; the wrapper does no conversion.
		/// </summary>
		static void n_SetSocketConnectTimeout_I (IntPtr jnienv, IntPtr native__this, int timeoutMs)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SocketConnectTimeout = timeoutMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// An int passed straight through to the Java getter and setter.
		/// </summary>
		public virtual unsafe int SocketConnectTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getSocketConnectTimeout' and count(parameter)=0]"
			[Register ("getSocketConnectTimeout", "()I", "GetGetSocketConnectTimeoutHandler")]
			get {
				const string __id = "getSocketConnectTimeout.()I";
				// Virtual Int32 call with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setSocketConnectTimeout", "(I)V", "GetSetSocketConnectTimeout_IHandler")] set {
				const string __id = "setSocketConnectTimeout.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Invokes "setSocketConnectTimeout.(I)V" with the value in one slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached getter delegate for the receive timeout.
		/// </summary>
		static Delegate cb_getSocketReceiveTimeout;
#pragma warning disable 0169
		static Delegate GetGetSocketReceiveTimeoutHandler ()
		{
			// Lazily built getter callback returning int.
			if (cb_getSocketReceiveTimeout == null)
				cb_getSocketReceiveTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSocketReceiveTimeout);
			return cb_getSocketReceiveTimeout;
		}

		/// <summary>
		/// Returns the managed property value to Java.
		/// </summary>
		static int n_GetSocketReceiveTimeout (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SocketReceiveTimeout;
		}
#pragma warning restore 0169

		static Delegate cb_setSocketReceiveTimeout_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the int setter callback.
		/// </summary>
		static Delegate GetSetSocketReceiveTimeout_IHandler ()
		{
			if (cb_setSocketReceiveTimeout_I == null)
				cb_setSocketReceiveTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSocketReceiveTimeout_I);
			return cb_setSocketReceiveTimeout_I;
		}

		/// <summary>
		/// Assigns timeoutMs through the virtual property.
		/// </summary>
		static void n_SetSocketReceiveTimeout_I (IntPtr jnienv, IntPtr native__this, int timeoutMs)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SocketReceiveTimeout = timeoutMs;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same int forwarding as SocketConnectTimeout, bound to a separate pair of Java methods.
		/// </summary>
		public virtual unsafe int SocketReceiveTimeout {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getSocketReceiveTimeout' and count(parameter)=0]"
			[Register ("getSocketReceiveTimeout", "()I", "GetGetSocketReceiveTimeoutHandler")]
			get {
				const string __id = "getSocketReceiveTimeout.()I";
				// Virtual Int32 call using "getSocketReceiveTimeout.()I".
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			[Register ("setSocketReceiveTimeout", "(I)V", "GetSetSocketReceiveTimeout_IHandler")] set {
				const string __id = "setSocketReceiveTimeout.(I)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Calls the Java setter with the single int argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached boolean getter delegate.
		/// </summary>
		static Delegate cb_getTcpNoDelay;
#pragma warning disable 0169
		static Delegate GetGetTcpNoDelayHandler ()
		{
			// Created once and then reused.
			if (cb_getTcpNoDelay == null)
				cb_getTcpNoDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetTcpNoDelay);
			return cb_getTcpNoDelay;
		}

		/// <summary>
		/// Reads through the managed property so a subclass can answer Java.
		/// </summary>
		static bool n_GetTcpNoDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TcpNoDelay;
		}
#pragma warning restore 0169

		static Delegate cb_setTcpNoDelay_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the boolean setter callback.
		/// </summary>
		static Delegate GetSetTcpNoDelay_ZHandler ()
		{
			if (cb_setTcpNoDelay_Z == null)
				cb_setTcpNoDelay_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTcpNoDelay_Z);
			return cb_setTcpNoDelay_Z;
		}

		/// <summary>
		/// Forwards the Java-side boolean to the managed setter.
		/// </summary>
		static void n_SetTcpNoDelay_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TcpNoDelay = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean mapped to getTcpNoDelay and setTcpNoDelay; the wrapper only passes the value
		/// through.
		/// </summary>
		public virtual unsafe bool TcpNoDelay {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getTcpNoDelay' and count(parameter)=0]"
			[Register ("getTcpNoDelay", "()Z", "GetGetTcpNoDelayHandler")]
			get {
				const string __id = "getTcpNoDelay.()Z";
				// Virtual boolean call with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setTcpNoDelay", "(Z)V", "GetSetTcpNoDelay_ZHandler")] set {
				const string __id = "setTcpNoDelay.(Z)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Sends one boolean to the Java setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached boolean getter delegate for the UTF-8 validation setting.
		/// </summary>
		static Delegate cb_getValidateIncomingUtf8;
#pragma warning disable 0169
		static Delegate GetGetValidateIncomingUtf8Handler ()
		{
			// Lazily created getter callback returning bool.
			if (cb_getValidateIncomingUtf8 == null)
				cb_getValidateIncomingUtf8 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetValidateIncomingUtf8);
			return cb_getValidateIncomingUtf8;
		}

		/// <summary>
		/// Java reads this setting through the virtual managed property.
		/// </summary>
		static bool n_GetValidateIncomingUtf8 (IntPtr jnienv, IntPtr native__this)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValidateIncomingUtf8;
		}
#pragma warning restore 0169

		static Delegate cb_setValidateIncomingUtf8_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the boolean setter callback.
		/// </summary>
		static Delegate GetSetValidateIncomingUtf8_ZHandler ()
		{
			if (cb_setValidateIncomingUtf8_Z == null)
				cb_setValidateIncomingUtf8_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetValidateIncomingUtf8_Z);
			return cb_setValidateIncomingUtf8_Z;
		}

		/// <summary>
		/// Assigns the Java-supplied flag through the managed property.
		/// </summary>
		static void n_SetValidateIncomingUtf8_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::DE.Belvilio.Autobahn.WebSocketOptions __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ValidateIncomingUtf8 = enabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean mapped to getValidateIncomingUtf8 and setValidateIncomingUtf8.
		/// </summary>
		public virtual unsafe bool ValidateIncomingUtf8 {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketOptions']/method[@name='getValidateIncomingUtf8' and count(parameter)=0]"
			[Register ("getValidateIncomingUtf8", "()Z", "GetGetValidateIncomingUtf8Handler")]
			get {
				const string __id = "getValidateIncomingUtf8.()Z";
				// Virtual boolean call using "getValidateIncomingUtf8.()Z".
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setValidateIncomingUtf8", "(Z)V", "GetSetValidateIncomingUtf8_ZHandler")] set {
				const string __id = "setValidateIncomingUtf8.(Z)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// One boolean argument, void return.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Static and readonly, so it is built once during type initialization, before any
		/// constructor, property or class_ref access can use it. It ties the Java class name to
		/// this managed type and holds the method ID cache shared by every member of this class.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("de/belvilio/autobahn/WebSocketOptions", typeof (WebSocketOptions));
	}
}
