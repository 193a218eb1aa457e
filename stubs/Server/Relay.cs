// Stand-in of the video-call signalling server: a WebSocket relay between the two members of a room.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Server
{
    /// <summary>
    /// JSON text messages. {"cmd":"join","room":R} answers {"cmd":"joined","initiator":B} (B: the room was empty) and tells
    /// the member already there {"cmd":"arrived"}; a third joiner gets {"cmd":"error","error":"room full"}. Every other
    /// message of a member goes as it is to the other member. When a member's socket closes the other gets {"cmd":"left"}.
    /// </summary>
    public sealed class Relay
    {
        readonly Dictionary<string, List<Member>> _rooms = new();

        sealed class Member
        {
            readonly SemaphoreSlim _sending = new(1);
            public WebSocket Socket;

            public async Task Send(string text)
            {
                await _sending.WaitAsync();
                try { await Socket.SendAsync(Encoding.UTF8.GetBytes(text), WebSocketMessageType.Text, true, CancellationToken.None); }
                catch (WebSocketException) { }
                finally { _sending.Release(); }
            }
        }

        public async Task Run(HttpContext context)
        {
            if (!context.WebSockets.IsWebSocketRequest)
            {
                context.Response.StatusCode = 400;
                return;
            }
            var me = new Member { Socket = await context.WebSockets.AcceptWebSocketAsync() };
            string room = null;
            try
            {
                for (var text = await Receive(me.Socket); text != null; text = await Receive(me.Socket))
                {
                    using var message = JsonDocument.Parse(text);
                    if (room == null && message.RootElement.TryGetProperty("cmd", out var cmd) && cmd.GetString() == "join")
                    {
                        var name = message.RootElement.GetProperty("room").GetString();
                        Member other;
                        lock (_rooms)
                        {
                            var members = _rooms.TryGetValue(name, out var m) ? m : _rooms[name] = new List<Member>();
                            if (members.Count == 2)
                            {
                                _ = me.Send("{\"cmd\":\"error\",\"error\":\"room full\"}");
                                continue;
                            }
                            members.Add(me);
                            (room, other) = (name, members.FirstOrDefault(x => x != me));
                        }
                        await me.Send($"{{\"cmd\":\"joined\",\"initiator\":{(other == null ? "true" : "false")}}}");
                        if (other != null)
                            await other.Send("{\"cmd\":\"arrived\"}");
                    }
                    else if (Other(room, me) is Member other)
                        await other.Send(text);
                }
            }
            catch (Exception e) when (e is WebSocketException || e is JsonException)
            {
            }
            if (room != null)
            {
                var other = Other(room, me);
                lock (_rooms)
                    if (_rooms[room].Remove(me) && _rooms[room].Count == 0)
                        _rooms.Remove(room);
                if (other != null)
                    await other.Send("{\"cmd\":\"left\"}");
            }
            if (me.Socket.State == WebSocketState.CloseReceived)
                await me.Socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
        }

        Member Other(string room, Member me)
        {
            lock (_rooms)
                return room != null && _rooms.TryGetValue(room, out var members) ? members.FirstOrDefault(x => x != me) : null;
        }

        /// <summary>
        /// The next text message, or null when the member closes.
        /// </summary>
        static async Task<string> Receive(WebSocket socket)
        {
            var buffer = new byte[16 * 1024];
            using var text = new MemoryStream();
            WebSocketReceiveResult result;
            do
            {
                result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                text.Write(buffer, 0, result.Count);
            }
            while (!result.EndOfMessage);
            return result.MessageType == WebSocketMessageType.Close ? null : Encoding.UTF8.GetString(text.ToArray());
        }
    }
}
