/*
 * Drives two Java-bound components directly, without the app's screens: a PDF view fed bytes held
 * in memory, and a WebSocket client talking to the fixture's call relay. A single Listener
 * implements every callback interface and turns each callback into a short string in a blocking
 * queue. Each test then reads those strings in order with Next and compares them, so the
 * assertions follow the order in which the callbacks fired.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Android.Content;
using Com.Github.Evdalix.Pdfviewer;
using Com.Github.Evdalix.Pdfviewer.Listener;
using DE.Belvilio.Autobahn;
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
            // One listener serves both views below, so the broken file's error is read from the
            // same queue after the good file's events have been taken.
            var events = new Listener();
            var view = new PDFView(new ContextWrapper(), null);
            // Pdf.Write gets two arrays and the load reports 2 pages, so each array is one page
            // here; the first page change, to page 0, follows the load.
            view.FromBytes(Pdf.Write(new[] { "Preventivo" }, new[] { "Condizioni" })).OnLoad(events).OnPageChange(events).OnError(events).Load();
            Assert.Equal("load 2", events.Next());
            Assert.Equal("page 0/2", events.Next());
            // JumpTo takes a zero-based index: 1 is the second of two pages, reported as "page
            // 1/2".
            view.JumpTo(1);
            Assert.Equal("page 1/2", events.Next());

            // These bytes are not a PDF, so only OnError is expected; OnPageChange is not
            // registered on this view.
            new PDFView(new ContextWrapper(), null).FromBytes(Encoding.ASCII.GetBytes("no pdf")).OnLoad(events).OnError(events).Load();
            Assert.Equal("error", events.Next());
        }

        [Fact]
        public void WebSocketJoinsTheCallRelayPassesMessagesClosesAndReportsARefusedConnection()
        {
            RTCWebSocket.Droid.RTCWebSocket.Link();
            using var first = new VideoCallTests.Party();
            first.Join("room");
            // The first party in a room is told it is the initiator, the second is not, and the
            // first is then told that someone arrived.
            Assert.Equal("{\"cmd\":\"joined\",\"initiator\":true}", first.Next());
            using var second = new VideoCallTests.Party();
            second.Join("room");
            Assert.Equal("{\"cmd\":\"joined\",\"initiator\":false}", second.Next());
            Assert.Equal("{\"cmd\":\"arrived\"}", first.Next());
            // The relay passes the text unchanged to the other party in the room.
            first.Socket.Send("{\"type\":\"bye\"}");
            Assert.Equal("{\"type\":\"bye\"}", second.Next());
            first.Socket.Close();
            // Closing a socket reports "closed" to its own observer, and the relay tells the other
            // party "left".
            Assert.Equal("closed", first.Next());
            Assert.Equal("{\"cmd\":\"left\"}", second.Next());

            var refused = new Listener();
            // The test relies on nothing accepting on port 1 of the loopback address, so the
            // observer gets CannotConnect.
            new WebSocketConnection().Connect(Java.Net.URI.Create("ws://127.0.0.1:1/ws"), refused);
            Assert.Equal("cannot connect", refused.Next());
        }

        sealed class Listener : Java.Lang.Object, IOnLoadCompleteListener, IOnPageChangeListener, IOnErrorListener, IWebSocketWebSocketConnectionObserver
        {
            readonly BlockingCollection<string> _events = new BlockingCollection<string>();

            /// <summary>
            /// TryTake waits up to 20 seconds; a missing event yields "timeout", so the assertion
            /// fails with a readable value instead of blocking.
            /// </summary>
            public static string Next(BlockingCollection<string> events) => events.TryTake(out var e, TimeSpan.FromSeconds(20)) ? e : "timeout";

            public string Next() => Next(_events);

            public void LoadComplete(int nbPages) => _events.Add("load " + nbPages);

            public void OnPageChanged(int page, int pageCount) => _events.Add($"page {page}/{pageCount}");

            public void OnError(Java.Lang.Throwable t) => _events.Add("error");

            /// <summary>
            /// Any close reason other than CannotConnect reads as "closed".
            /// </summary>
            public void OnClose(CloseNotification p0, string p1) => _events.Add(p0 == CloseNotification.CannotConnect ? "cannot connect" : "closed");

            public void OnOpen() => _events.Add("open");

            public void OnTextMessage(string p0) => _events.Add(p0);

            /// <summary>
            /// Raw text and binary frames are dropped, so only decoded text messages reach the
            /// queue.
            /// </summary>
            public void OnRawTextMessage(byte[] p0)
            {
            }

            public void OnBinaryMessage(byte[] p0)
            {
            }
        }
    }
}
