/*
 * Wraps the Java class WebSocketConnection$SocketThread, a java.lang.Thread subclass that reports
 * a socket, an Android Handler and a failure message, so managed code can create it and call
 * startConnection and stopConnection. Calls from managed code go out through the static _members
 * table, which invokes the Java method named by each "name.signature" id with virtual dispatch.
 * Calls made from Java come back through the static n_ callbacks, which find the managed peer and
 * run its virtual member, so a managed subclass override answers them. Every member acts on the
 * Java object behind Handle, which the public constructor creates.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace DE.Belvilio.Autobahn {
	public partial class WebSocketConnection {
		// Metadata.xml XPath class reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']"
		[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocketConnection$SocketThread", DoNotGenerateAcw=true)]
		public class SocketThread : global::Java.Lang.Thread {
			/// <summary>
			/// JNI lookup table for this Java class, shared by all instances; it resolves the
			/// method IDs for the "name.signature" strings used below.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("de/belvilio/autobahn/WebSocketConnection$SocketThread", typeof (SocketThread));

			/// <summary>
			/// Raw JNI handle of the Java class, read from the same shared table.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// This override and ThresholdType report this class's Java class handle and managed
			/// type to the base Java.Lang.Object machinery.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java object that already exists instead of creating one; transfer says
			/// whether this peer takes over the given reference or leaves it with the caller.
			/// </summary>
			protected SocketThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/constructor[@name='WebSocketConnection.SocketThread' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='de.belvilio.autobahn.WebSocketOptions']"
			[Register (".ctor", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocketOptions;)V", "")]
			public unsafe SocketThread (global::Java.Net.URI uri, global::DE.Belvilio.Autobahn.WebSocketOptions options) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is nonzero here only when a Java object is already bound to this
				// instance, and returning keeps that single object instead of creating a second
				// one.
				if (Handle != IntPtr.Zero)
					return;

				// Two JNI arguments live on the stack for the constructor call; a null uri or
				// options is passed as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				__args [1] = new JniArgumentValue (options == null ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				const string __id = "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocketOptions;)V";
				// Passing the runtime type rather than SocketThread lets a managed subclass have
				// its own Java class instantiated, so Java calls can reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The new Java object arrives as a local reference; TransferLocalRef makes this
				// peer own it and release the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Delegate for the Java-to-managed getFailureMessage call. The Register attribute on
			/// the property names GetGetFailureMessageHandler, which creates the delegate on its
			/// first call and returns the same one afterwards.
			/// </summary>
			static Delegate cb_getFailureMessage;
#pragma warning disable 0169
			static Delegate GetGetFailureMessageHandler ()
			{
				if (cb_getFailureMessage == null)
					cb_getFailureMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFailureMessage);
				return cb_getFailureMessage;
			}

			static IntPtr n_GetFailureMessage (IntPtr jnienv, IntPtr native__this)
			{
				// native__this belongs to the Java caller, so DoNotTransfer finds the managed peer
				// without taking over or deleting that reference.
				var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection.SocketThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The virtual property runs, so an override supplies the value; NewString hands
				// Java a new local string reference as the return value.
				return JNIEnv.NewString (__this.FailureMessage);
			}
#pragma warning restore 0169

			public virtual unsafe string FailureMessage {
				// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/method[@name='getFailureMessage' and count(parameter)=0]"
				[Register ("getFailureMessage", "()Ljava/lang/String;", "GetGetFailureMessageHandler")]
				get {
					const string __id = "getFailureMessage.()Ljava/lang/String;";
					// No arguments are passed; the Java getFailureMessage of the object's actual
					// class runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is turned into a managed string, and
					// TransferLocalRef releases it.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getHandler;
#pragma warning disable 0169
			static Delegate GetGetHandlerHandler ()
			{
				if (cb_getHandler == null)
					cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
				return cb_getHandler;
			}

			static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection.SocketThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives the Java caller a local reference to the Handler that the
				// managed property returned.
				return JNIEnv.ToLocalJniHandle (__this.Handler);
			}
#pragma warning restore 0169

			public virtual unsafe global::Android.OS.Handler Handler {
				// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/method[@name='getHandler' and count(parameter)=0]"
				[Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
				get {
					const string __id = "getHandler.()Landroid/os/Handler;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Handler in its managed peer, which takes ownership of the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getSocket;
#pragma warning disable 0169
			static Delegate GetGetSocketHandler ()
			{
				if (cb_getSocket == null)
					cb_getSocket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSocket);
				return cb_getSocket;
			}

			static IntPtr n_GetSocket (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection.SocketThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same return path as getHandler, applied to the Socket.
				return JNIEnv.ToLocalJniHandle (__this.Socket);
			}
#pragma warning restore 0169

			public virtual unsafe global::Java.Net.Socket Socket {
				// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/method[@name='getSocket' and count(parameter)=0]"
				[Register ("getSocket", "()Ljava/net/Socket;", "GetGetSocketHandler")]
				get {
					const string __id = "getSocket.()Ljava/net/Socket;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Net.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_startConnection;
#pragma warning disable 0169
			static Delegate GetStartConnectionHandler ()
			{
				if (cb_startConnection == null)
					cb_startConnection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartConnection);
				return cb_startConnection;
			}

			static void n_StartConnection (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection.SocketThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs the managed StartConnection, so an override, if one exists, handles the
				// Java call.
				__this.StartConnection ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/method[@name='startConnection' and count(parameter)=0]"
			[Register ("startConnection", "()V", "GetStartConnectionHandler")]
			public virtual unsafe void StartConnection ()
			{
				const string __id = "startConnection.()V";
				// Calls Java startConnection with no arguments and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate cb_stopConnection;
#pragma warning disable 0169
			static Delegate GetStopConnectionHandler ()
			{
				if (cb_stopConnection == null)
					cb_stopConnection = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopConnection);
				return cb_stopConnection;
			}

			static void n_StopConnection (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::DE.Belvilio.Autobahn.WebSocketConnection.SocketThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same callback path as startConnection, for stopConnection.
				__this.StopConnection ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/class[@name='WebSocketConnection.SocketThread']/method[@name='stopConnection' and count(parameter)=0]"
			[Register ("stopConnection", "()V", "GetStopConnectionHandler")]
			public virtual unsafe void StopConnection ()
			{
				const string __id = "stopConnection.()V";
				// Calls Java stopConnection with no arguments and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

		}
	}
}
