using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Com.Github.Evdalix.Pdfviewer;
using Com.Github.Evdalix.Pdfviewer.Listener;
using DE.Belvilio.Autobahn;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using RTCWebSocket.Abstraction;
using Server;
using Xunit;
using CloseNotification = DE.Belvilio.Autobahn.WebSocketWebSocketConnectionObserverWebSocketCloseNotification;

namespace HouseProject.Tests
{
    /// <summary>
    /// The PDF view (001) and the signalling WebSocket (006 over 002) through their Java bindings. In the server's
    /// collection because callbacks go to the device's UI thread while one runs.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class JavaBindingTests
    {
        [Fact]
        public void PdfViewLoadsTurnsPagesAndReportsABrokenFile()
        {
            var events = new Listener();
            var view = new PDFView(new ContextWrapper(), null);
            view.FromBytes(Pdf.Write(new[] { "Preventivo" }, new[] { "Condizioni" })).OnLoad(events).OnPageChange(events).OnError(events).Load();
            Assert.Equal("load 2", events.Next());
            Assert.Equal("page 0/2", events.Next());
            view.JumpTo(1);
            Assert.Equal("page 1/2", events.Next());

            new PDFView(new ContextWrapper(), null).FromBytes(Encoding.ASCII.GetBytes("no pdf")).OnLoad(events).OnError(events).Load();
            Assert.Equal("error", events.Next());
        }

        [Fact]
        public async Task WebSocketOpensEchoesClosesAndReportsARefusedConnection()
        {
            var echo = WebApplication.CreateBuilder().Build();
            echo.Urls.Add("http://127.0.0.1:0");
            echo.UseWebSockets();
            echo.Map("/ws", async (HttpContext context) =>
            {
                var socket = await context.WebSockets.AcceptWebSocketAsync();
                var buffer = new byte[1024];
                for (var r = await socket.ReceiveAsync(buffer, CancellationToken.None); r.MessageType != WebSocketMessageType.Close; r = await socket.ReceiveAsync(buffer, CancellationToken.None))
                    await socket.SendAsync(buffer.AsMemory(0, r.Count), r.MessageType, true, CancellationToken.None);
                await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "bye", CancellationToken.None);
            });
            await echo.StartAsync();
            try
            {
                var events = new BlockingCollection<string>();
                RTCWebSocket.Droid.RTCWebSocket.Link();
                using var socket = WebSocketFactory.Create();
                socket.OnOpened += (s, e) => events.Add("opened");
                socket.OnMessage += (s, m) => events.Add(m);
                socket.OnClosed += (s, e) => events.Add("closed " + e.Reason);
                socket.Open(echo.Urls.First().Replace("http", "ws") + "/ws");
                Assert.Equal("opened", Listener.Next(events));
                socket.Send("{\"cmd\":\"register\"}");
                Assert.Equal("{\"cmd\":\"register\"}", Listener.Next(events));
                socket.Close();
                Assert.Equal("closed bye", Listener.Next(events));

                var refused = new Listener();
                new WebSocketConnection().Connect(Java.Net.URI.Create("ws://127.0.0.1:1/ws"), refused);
                Assert.Equal("cannot connect", refused.Next());
            }
            finally
            {
                await echo.StopAsync();
            }
        }

        sealed class Listener : Java.Lang.Object, IOnLoadCompleteListener, IOnPageChangeListener, IOnErrorListener, IWebSocketWebSocketConnectionObserver
        {
            readonly BlockingCollection<string> _events = new BlockingCollection<string>();

            public static string Next(BlockingCollection<string> events) => events.TryTake(out var e, TimeSpan.FromSeconds(20)) ? e : "timeout";

            public string Next() => Next(_events);

            public void LoadComplete(int nbPages) => _events.Add("load " + nbPages);

            public void OnPageChanged(int page, int pageCount) => _events.Add($"page {page}/{pageCount}");

            public void OnError(Java.Lang.Throwable t) => _events.Add("error");

            public void OnClose(CloseNotification p0, string p1) => _events.Add(p0 == CloseNotification.CannotConnect ? "cannot connect" : "closed");

            public void OnOpen() => _events.Add("open");

            public void OnTextMessage(string p0) => _events.Add(p0);

            public void OnRawTextMessage(byte[] p0)
            {
            }

            public void OnBinaryMessage(byte[] p0)
            {
            }
        }
    }
}
