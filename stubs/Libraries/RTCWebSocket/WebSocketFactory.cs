// Stand-in of the maker's RTCWebSocket.Abstraction: the WebSocket contract a platform implements and the factory it registers.
using System;

namespace RTCWebSocket.Abstraction
{
    public interface IWebSocket : IDisposable
    {
        event EventHandler OnOpened;

        event EventHandler<CloseEventArgs> OnClosed;

        event EventHandler<string> OnError;

        event EventHandler<string> OnMessage;

        void Open(string url);

        void Close();

        void Send(string message);
    }

    public class CloseEventArgs : EventArgs
    {
        public CloseEventArgs(int code, string reason)
        {
            Code = code;
            Reason = reason;
        }

        public int Code { get; }

        public string Reason { get; }
    }

    public static class WebSocketFactory
    {
        static Func<IWebSocket> _create;

        public static void Register(Func<IWebSocket> create) => _create = create;

        public static IWebSocket Create() => _create();
    }
}
