/*
 * Declares the managed side of a Java WebSocket client binding. IWebSocket carries the calls a
 * program makes into the Java object: connect, disconnect, and sending text, raw text or binary
 * data. IWebSocketWebSocketConnectionObserver carries the callbacks that flow back to managed code
 * for open, close and incoming messages. The observer is passed as an argument to Connect, so that
 * instance is how received data and close notices reach the caller. Each member's Register
 * attribute ties it to a Java method name and JNI signature, plus the invoker type and
 * handler-getter method the Android runtime binds it through.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Net;
using System;
using System.Runtime;



using System.Runtime.CompilerServices;

namespace DE.Belvilio.Autobahn
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']"
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocket", "", "DE.Belvilio.Autobahn.IWebSocketInvoker")]
	public interface IWebSocket : IJavaObject {
		/// <summary>
		/// Maps to the Java method isConnected, whose JNI descriptor ()Z means it takes no
		/// arguments and returns a boolean. Every Register string here follows the same pattern:
		/// Java name, then JNI descriptor, then the handler getter, the invoker type and the
		/// assembly. The descriptor must match the Java method exactly, because it is what tells
		/// same-named Java methods apart, such as the two connect overloads, which differ only by
		/// the trailing WebSocketOptions parameter. Both byte[] send methods use ([B)V, meaning a
		/// byte-array argument and a void return.
		/// </summary>
		bool IsConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='isConnected' and count(parameter)=0]"
			[Register ("isConnected", "()Z", "GetIsConnectedHandler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='connect' and count(parameter)=2 and parameter[1][@type='java.net.URI'] and parameter[2][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver']]"
		[Register ("connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;)V", "GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Handler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void Connect (URI p0, IWebSocketWebSocketConnectionObserver p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.net.URI'] and parameter[2][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver'] and parameter[3][@type='de.belvilio.autobahn.WebSocketOptions']]"
		[Register ("connect", "(Ljava/net/URI;Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;Lde/belvilio/autobahn/WebSocketOptions;)V", "GetConnect_Ljava_net_URI_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_Lde_belvilio_autobahn_WebSocketOptions_Handler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void Connect (URI p0, IWebSocketWebSocketConnectionObserver p1, WebSocketOptions p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='disconnect' and count(parameter)=0]"
		[Register ("disconnect", "()V", "GetDisconnectHandler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void Disconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='sendBinaryMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendBinaryMessage", "([B)V", "GetSendBinaryMessage_arrayBHandler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void SendBinaryMessage (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='sendRawTextMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("sendRawTextMessage", "([B)V", "GetSendRawTextMessage_arrayBHandler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void SendRawTextMessage (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket']/method[@name='sendTextMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendTextMessage", "(Ljava/lang/String;)V", "GetSendTextMessage_Ljava_lang_String_Handler:DE.Belvilio.Autobahn.IWebSocketInvoker, AutobahnBinding")]
		void SendTextMessage (string p0);

	}

	/// <summary>
	/// Java names this nested interface WebSocket$WebSocketConnectionObserver, where $ is the JNI
	/// separator for a nested type; the managed name flattens that nesting into a single
	/// identifier. Its callbacks are registered against
	/// IWebSocketWebSocketConnectionObserverInvoker rather than IWebSocketInvoker, so calls made
	/// from Java reach a managed class that implements this interface. OnTextMessage receives a
	/// string, while OnRawTextMessage and OnBinaryMessage receive byte arrays. OnClose pairs a
	/// close-notification value with a string.
	/// </summary>
	[global::Android.Runtime.Register ("de/belvilio/autobahn/WebSocket$WebSocketConnectionObserver", "", "DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker")]
	public interface IWebSocketWebSocketConnectionObserver : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket.WebSocketConnectionObserver']/method[@name='onBinaryMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onBinaryMessage", "([B)V", "GetOnBinaryMessage_arrayBHandler:DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker, AutobahnBinding")]
		void OnBinaryMessage (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket.WebSocketConnectionObserver']/method[@name='onClose' and count(parameter)=2 and parameter[1][@type='de.belvilio.autobahn.WebSocket.WebSocketConnectionObserver.WebSocketCloseNotification'] and parameter[2][@type='java.lang.String']]"
		[Register ("onClose", "(Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;Ljava/lang/String;)V", "GetOnClose_Lde_belvilio_autobahn_WebSocket_WebSocketConnectionObserver_WebSocketCloseNotification_Ljava_lang_String_Handler:DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker, AutobahnBinding")]
		void OnClose (WebSocketWebSocketConnectionObserverWebSocketCloseNotification p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket.WebSocketConnectionObserver']/method[@name='onOpen' and count(parameter)=0]"
		[Register ("onOpen", "()V", "GetOnOpenHandler:DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker, AutobahnBinding")]
		void OnOpen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket.WebSocketConnectionObserver']/method[@name='onRawTextMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onRawTextMessage", "([B)V", "GetOnRawTextMessage_arrayBHandler:DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker, AutobahnBinding")]
		void OnRawTextMessage (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='de.belvilio.autobahn']/interface[@name='WebSocket.WebSocketConnectionObserver']/method[@name='onTextMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onTextMessage", "(Ljava/lang/String;)V", "GetOnTextMessage_Ljava_lang_String_Handler:DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserverInvoker, AutobahnBinding")]
		void OnTextMessage (string p0);

	}
}
