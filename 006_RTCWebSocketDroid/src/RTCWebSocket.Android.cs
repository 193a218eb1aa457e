/*
 * Adapts a Java Autobahn WebSocket connection to the shared IWebSocket abstraction on Android.
 * Link registers a factory that creates WebSocketImpl instances. Open builds the connection and
 * passes the instance itself as observer, so Autobahn callbacks re-raise as the interface's
 * events.
 */
using System;

using AutobahnWebSocketWebSocketConnection = DE.Belvilio.Autobahn.WebSocketConnection;
using AutobahnWebSocketWebSocketConnectionObserver = DE.Belvilio.Autobahn.IWebSocketWebSocketConnectionObserver;
using AutobahnWebSocketWebSocketConnectionObserverWebSocketCloseNotification = DE.Belvilio.Autobahn.WebSocketWebSocketConnectionObserverWebSocketCloseNotification;

using JavaNetURI = Java.Net.URI;

using RTCWebSocket.Abstraction;

namespace RTCWebSocket.Droid
{
	public static class RTCWebSocket
	{
		public static void Link()
		{
			// Each socket the factory creates afterwards is a fresh WebSocketImpl.
			WebSocketFactory.Register(() => { return new WebSocketImpl(); });
		}
	}

#pragma warning disable RCS1102 // Make class static.
	class WebSocketImpl
#pragma warning restore RCS1102 // Make class static.
		: Java.Lang.Object,
		  IWebSocket, AutobahnWebSocketWebSocketConnectionObserver
    {
		AutobahnWebSocketWebSocketConnection _socket;

		/// <summary>
		/// Only an explicit dispose tears down the connection: a live socket is disconnected first,
		/// then its Java wrapper is released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _socket != null)
			{
				if (_socket.IsConnected)
				{
					_socket.Disconnect();
				}

				_socket.Dispose();
			}

			base.Dispose(disposing);
		}

		public void Close()
		{
			_socket?.Disconnect();
		}

		public event EventHandler? OnOpened;
		public event EventHandler<CloseEventArgs>? OnClosed;
		public event EventHandler<string>? OnError;
		public event EventHandler<string>? OnMessage;

		public void OnBinaryMessage(byte[] p0)
		{
		}

		/// <summary>
		/// The close notification is not forwarded, so handlers always receive code 0 with the
		/// reason text.
		/// </summary>
		public void OnClose(global::DE.Belvilio.Autobahn.WebSocketWebSocketConnectionObserverWebSocketCloseNotification p0, string p1)
		{
			OnClosed?.Invoke(this, new CloseEventArgs(0, p1));
		}

		public void OnOpen()
		{
			OnOpened?.Invoke(this, EventArgs.Empty);
		}

		public void OnRawTextMessage(byte[] p0)
		{
		}

		public void OnTextMessage(string p0)
		{
			OnMessage?.Invoke(this, p0);
		}

		public void Open(string url)
		{
			_socket = new AutobahnWebSocketWebSocketConnection();
			_socket.Connect(JavaNetURI.Create(url), this);
		}

		public void Send(string message)
		{
			// Open must be called first, otherwise _socket is still null here.
			_socket.SendTextMessage(message);
		}
	}
}
