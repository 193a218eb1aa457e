// Stand-in of the Java side of Autobahn (de.belvilio.autobahn): WebSocketConnection over .NET's ClientWebSocket, its options and close notifications.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Runtime;

namespace JavaSide.Autobahn
{
    [JavaClass("de/belvilio/autobahn/WebSocketConnection")]
    sealed class WebSocketConnection
    {
        const string Observer = "Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver;";
        ClientWebSocket _socket;
        readonly object _lock = new object();
        Task _sending = Task.CompletedTask;
        string _uri;
        string[] _subprotocols;
        object _observer;
        WebSocketOptions _options;
        bool _disconnecting;

        [Register("<init>", "()V", "")]
        internal WebSocketConnection()
        {
        }

        [Register("connect", "(Ljava/net/URI;" + Observer + ")V", "")]
        void Connect(Java.Net.URI uri, object observer) => Connect(uri, null, observer, new WebSocketOptions());

        [Register("connect", "(Ljava/net/URI;" + Observer + "Lde/belvilio/autobahn/WebSocketOptions;)V", "")]
        void Connect(Java.Net.URI uri, object observer, WebSocketOptions options) => Connect(uri, null, observer, options);

        [Register("connect", "(Ljava/net/URI;[Ljava/lang/String;" + Observer + "Lde/belvilio/autobahn/WebSocketOptions;)V", "")]
        void Connect(Java.Net.URI uri, string[] subprotocols, object observer, WebSocketOptions options)
        {
            (_uri, _subprotocols, _observer, _options) = (uri.ToString(), subprotocols, observer, new WebSocketOptions(options));
            Start();
        }

        [Register("reconnect", "()Z", "")]
        bool Reconnect()
        {
            if (IsConnected() || _uri == null)
            {
                return false;
            }
            Start();
            return true;
        }

        [Register("isConnected", "()Z", "")]
        bool IsConnected() => _socket?.State == WebSocketState.Open;

        /// <summary>
        /// Sends the close frame; the server's answer ends the connection with NORMAL.
        /// </summary>
        [Register("disconnect", "()V", "")]
        void Disconnect()
        {
            _disconnecting = true;
            if (IsConnected())
            {
                Send(s => s.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None));
            }
        }

        [Register("sendTextMessage", "(Ljava/lang/String;)V", "")]
        void SendTextMessage(string payload) => Send(s => s.SendAsync(Encoding.UTF8.GetBytes(payload), WebSocketMessageType.Text, true, CancellationToken.None));

        [Register("sendRawTextMessage", "([B)V", "")]
        void SendRawTextMessage(byte[] payload) => Send(s => s.SendAsync(payload, WebSocketMessageType.Text, true, CancellationToken.None));

        [Register("sendBinaryMessage", "([B)V", "")]
        void SendBinaryMessage(byte[] payload) => Send(s => s.SendAsync(payload, WebSocketMessageType.Binary, true, CancellationToken.None));

        /// <summary>
        /// Frames go out one after another, in the order sent, as from Autobahn's writer thread.
        /// </summary>
        void Send(Func<ClientWebSocket, Task> send)
        {
            var socket = _socket;
            lock (_lock)
            {
                _sending = _sending.ContinueWith(_ => send(socket)).Unwrap();
            }
        }

        void Start()
        {
            _disconnecting = false;
            _socket = new ClientWebSocket();
            foreach (var subprotocol in _subprotocols ?? Array.Empty<string>())
            {
                _socket.Options.AddSubProtocol(subprotocol);
            }
            var socket = _socket;
            Task.Run(() => Run(socket));
        }

        /// <summary>
        /// Connects, then reads messages until the connection ends; every event goes to the observer on the UI thread.
        /// </summary>
        async Task Run(ClientWebSocket socket)
        {
            try
            {
                using (var timeout = new CancellationTokenSource(_options.SocketConnectTimeout))
                {
                    await socket.ConnectAsync(new Uri(_uri), timeout.Token);
                }
            }
            catch (Exception e)
            {
                Closed(WebSocketCloseNotification.CannotConnect, e.Message);
                return;
            }
            Notify("onOpen", "()V");
            var buffer = new byte[_options.MaxFramePayloadSize];
            try
            {
                while (true)
                {
                    var message = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                        message.Write(buffer, 0, result.Count);
                    }
                    while (!result.EndOfMessage);
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        if (socket.State == WebSocketState.CloseReceived)
                        {
                            await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        }
                        Closed(result.CloseStatus == WebSocketCloseStatus.NormalClosure ? WebSocketCloseNotification.Normal : WebSocketCloseNotification.ConnectionLost, result.CloseStatusDescription);
                        return;
                    }
                    var data = message.ToArray();
                    if (result.MessageType == WebSocketMessageType.Binary)
                    {
                        Notify("onBinaryMessage", "([B)V", data);
                    }
                    else if (_options.ReceiveTextMessagesRaw)
                    {
                        Notify("onRawTextMessage", "([B)V", data);
                    }
                    else
                    {
                        Notify("onTextMessage", "(Ljava/lang/String;)V", Encoding.UTF8.GetString(data));
                    }
                }
            }
            catch (Exception e)
            {
                Closed(_disconnecting ? WebSocketCloseNotification.Normal : WebSocketCloseNotification.ConnectionLost, e.Message);
            }
        }

        /// <summary>
        /// A lost or failed connection is tried again after the options' reconnect interval, if one is set.
        /// </summary>
        void Closed(WebSocketCloseNotification code, string reason)
        {
            var reconnect = code != WebSocketCloseNotification.Normal && _options.ReconnectInterval > 0 && !_disconnecting;
            if (reconnect)
            {
                Task.Delay(_options.ReconnectInterval).ContinueWith(_ => MainThread.Post(() => Reconnect()));
            }
            Notify("onClose", "(Lde/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification;Ljava/lang/String;)V", reconnect ? WebSocketCloseNotification.Reconnect : code, reason);
        }

        void Notify(string name, string signature, params object[] args) => MainThread.Post(() => Jvm.Call(_observer, name, signature, args));
    }

    [JavaClass("de/belvilio/autobahn/WebSocket$WebSocketConnectionObserver$WebSocketCloseNotification")]
    sealed class WebSocketCloseNotification
    {
        readonly string _name;

        WebSocketCloseNotification(string name) => _name = name;

        [Register("NORMAL")]
        internal static WebSocketCloseNotification Normal { get; } = new WebSocketCloseNotification("NORMAL");

        [Register("CANNOT_CONNECT")]
        internal static WebSocketCloseNotification CannotConnect { get; } = new WebSocketCloseNotification("CANNOT_CONNECT");

        [Register("CONNECTION_LOST")]
        internal static WebSocketCloseNotification ConnectionLost { get; } = new WebSocketCloseNotification("CONNECTION_LOST");

        /// <summary>
        /// This stub never raises PROTOCOL_ERROR, INTERNAL_ERROR or SERVER_ERROR; Autobahn raises
        /// them for a protocol violation, an internal failure and a server error.
        /// </summary>
        [Register("PROTOCOL_ERROR")]
        internal static WebSocketCloseNotification ProtocolError { get; } = new WebSocketCloseNotification("PROTOCOL_ERROR");

        [Register("INTERNAL_ERROR")]
        internal static WebSocketCloseNotification InternalError { get; } = new WebSocketCloseNotification("INTERNAL_ERROR");

        [Register("SERVER_ERROR")]
        internal static WebSocketCloseNotification ServerError { get; } = new WebSocketCloseNotification("SERVER_ERROR");

        [Register("RECONNECT")]
        internal static WebSocketCloseNotification Reconnect { get; } = new WebSocketCloseNotification("RECONNECT");

        public override string ToString() => _name;
    }

    [JavaClass("de/belvilio/autobahn/WebSocketOptions")]
    sealed class WebSocketOptions
    {
        [Register("<init>", "()V", "")]
        internal WebSocketOptions()
        {
        }

        [Register("<init>", "(Lde/belvilio/autobahn/WebSocketOptions;)V", "")]
        internal WebSocketOptions(WebSocketOptions other) => (MaxFramePayloadSize, MaxMessagePayloadSize, ReceiveTextMessagesRaw, TcpNoDelay, SocketReceiveTimeout, SocketConnectTimeout, ValidateIncomingUtf8, MaskClientFrames, ReconnectInterval) =
            (other.MaxFramePayloadSize, other.MaxMessagePayloadSize, other.ReceiveTextMessagesRaw, other.TcpNoDelay, other.SocketReceiveTimeout, other.SocketConnectTimeout, other.ValidateIncomingUtf8, other.MaskClientFrames, other.ReconnectInterval);

        /// <summary>
        /// This stub uses the value only as the size of its read buffer and joins frames of any
        /// size, unlike Autobahn, whose reader rejects a frame whose payload is over this limit.
        /// </summary>
        internal int MaxFramePayloadSize { [Register("getMaxFramePayloadSize", "()I", "")] get; [Register("setMaxFramePayloadSize", "(I)V", "")] set; } = 128 * 1024;

        /// <summary>
        /// This stub never reads it, so messages of any size are accepted, unlike Autobahn, which
        /// fails the connection on a message over this limit.
        /// </summary>
        internal int MaxMessagePayloadSize { [Register("getMaxMessagePayloadSize", "()I", "")] get; [Register("setMaxMessagePayloadSize", "(I)V", "")] set; } = 128 * 1024;

        internal bool ReceiveTextMessagesRaw { [Register("getReceiveTextMessagesRaw", "()Z", "")] get; [Register("setReceiveTextMessagesRaw", "(Z)V", "")] set; }

        /// <summary>
        /// This stub never reads this option or SocketReceiveTimeout, ValidateIncomingUtf8 and
        /// MaskClientFrames, so ClientWebSocket's own behaviour applies; Autobahn applies them to
        /// its socket, its reader and its writer.
        /// </summary>
        internal bool TcpNoDelay { [Register("getTcpNoDelay", "()Z", "")] get; [Register("setTcpNoDelay", "(Z)V", "")] set; } = true;

        internal int SocketReceiveTimeout { [Register("getSocketReceiveTimeout", "()I", "")] get; [Register("setSocketReceiveTimeout", "(I)V", "")] set; } = 200;

        internal int SocketConnectTimeout { [Register("getSocketConnectTimeout", "()I", "")] get; [Register("setSocketConnectTimeout", "(I)V", "")] set; } = 6000;

        internal bool ValidateIncomingUtf8 { [Register("getValidateIncomingUtf8", "()Z", "")] get; [Register("setValidateIncomingUtf8", "(Z)V", "")] set; } = true;

        internal bool MaskClientFrames { [Register("getMaskClientFrames", "()Z", "")] get; [Register("setMaskClientFrames", "(Z)V", "")] set; } = true;

        internal int ReconnectInterval { [Register("getReconnectInterval", "()I", "")] get; [Register("setReconnectInterval", "(I)V", "")] set; }
    }
}
