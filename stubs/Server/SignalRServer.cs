// Stand-in server: the part of the ASP.NET SignalR 2 wire protocol that
// Microsoft.AspNet.SignalR.Client 2.4.2 needs for one hub: negotiate, connect/reconnect over
// serverSentEvents or longPolling (no WebSockets), start, send (hub invocations), poll, ping,
// abort; server-to-client hub calls go out as persistent-connection messages.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DalvaTo.Server
{
    public class SignalRServer
    {
        private class Connection
        {
            public string Id;
            public Channel<string> Outbox = Channel.CreateUnbounded<string>();
        }

        private readonly ChatServerHub _hub;
        private readonly ConcurrentDictionary<string, Connection> _connections = new ConcurrentDictionary<string, Connection>();
        private long _cursor;

        public SignalRServer(ChatServerHub hub)
        {
            _hub = hub;
            hub.Transport = this;
        }

        /// <summary>Calls a client method of the hub on one connection.</summary>
        public void Invoke(string connectionId, string method, params object[] args)
        {
            if (!_connections.TryGetValue(connectionId, out var c)) return;
            var message = new JObject
            {
                ["C"] = "d-" + Interlocked.Increment(ref _cursor),
                ["M"] = new JArray(new JObject { ["H"] = ChatServerHub.Name, ["M"] = method, ["A"] = JArray.FromObject(args) })
            };
            c.Outbox.Writer.TryWrite(message.ToString(Formatting.None));
        }

        public async Task Handle(HttpContext ctx)
        {
            var path = ctx.Request.Path.Value;
            var action = path.Substring(path.LastIndexOf("/signalr/", StringComparison.Ordinal) + "/signalr/".Length).Trim('/');
            var q = ctx.Request.Query;
            var token = (string)q["connectionToken"];
            var transport = (string)q["transport"];
            switch (action)
            {
                case "negotiate":
                    var id = Guid.NewGuid().ToString();
                    _connections[id] = new Connection { Id = id };
                    // The negotiate answer sets KeepAliveTimeout to null and TryWebSockets to
                    // false. So in this stub the client sends no keep-alives and never tries
                    // WebSockets. ASP.NET SignalR 2, by default, reports a keep-alive timeout and
                    // offers WebSockets where the host supports them.
                    await Json(ctx, new JObject
                    {
                        ["Url"] = path.Substring(0, path.Length - "/negotiate".Length),
                        ["ConnectionToken"] = id,
                        ["ConnectionId"] = id,
                        ["KeepAliveTimeout"] = null,
                        ["DisconnectTimeout"] = 30.0,
                        ["ConnectionTimeout"] = 110.0,
                        ["TryWebSockets"] = false,
                        ["ProtocolVersion"] = (string)q["clientProtocol"] ?? "1.5",
                        ["TransportConnectTimeout"] = 5.0,
                        ["LongPollDelay"] = 0.0
                    });
                    return;
                case "connect":
                case "reconnect":
                    if (!_connections.TryGetValue(token ?? "", out var conn)) { ctx.Response.StatusCode = 404; return; }
                    if (transport == "serverSentEvents") await ServerSentEvents(ctx, conn);
                    else if (transport == "longPolling") await Json(ctx, JObject.Parse(Initialized()));
                    else ctx.Response.StatusCode = 400;
                    return;
                case "poll":
                    if (!_connections.TryGetValue(token ?? "", out var polled)) { ctx.Response.StatusCode = 404; return; }
                    await Poll(ctx, polled);
                    return;
                case "start":
                    // In this stub, start answers "started" for any connection token, or for none.
                    // ASP.NET SignalR 2 checks the token first and rejects a request whose token
                    // it cannot read.
                    await Json(ctx, new JObject { ["Response"] = "started" });
                    return;
                case "ping":
                    await Json(ctx, new JObject { ["Response"] = "pong" });
                    return;
                case "send":
                    await Send(ctx, token);
                    return;
                case "abort":
                    if (token != null && _connections.TryRemove(token, out _)) _hub.Disconnected(token);
                    return;
                default:
                    ctx.Response.StatusCode = 404;
                    return;
            }
        }

        private async Task ServerSentEvents(HttpContext ctx, Connection conn)
        {
            ctx.Response.ContentType = "text/event-stream";
            await ctx.Response.WriteAsync("data: initialized\n\n");
            await ctx.Response.WriteAsync("data: " + Initialized() + "\n\n");
            await ctx.Response.Body.FlushAsync();
            try
            {
                while (true)
                {
                    var message = await conn.Outbox.Reader.ReadAsync(ctx.RequestAborted);
                    await ctx.Response.WriteAsync("data: " + message + "\n\n");
                    await ctx.Response.Body.FlushAsync();
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        /// <summary>The message that tells the client its transport is connected ("S":1).</summary>
        private string Initialized()
        {
            return new JObject { ["C"] = "s-0," + _cursor, ["S"] = 1, ["M"] = new JArray() }.ToString(Formatting.None);
        }

        private async Task Poll(HttpContext ctx, Connection conn)
        {
            var messages = new JArray();
            using (var wait = CancellationTokenSource.CreateLinkedTokenSource(ctx.RequestAborted))
            {
                // In this stub, a long poll with no messages ends after 30 seconds. ASP.NET
                // SignalR 2 holds such a poll open for the connection timeout that negotiate
                // reports, which is 110 seconds here.
                wait.CancelAfter(TimeSpan.FromSeconds(30));
                try
                {
                    var first = await conn.Outbox.Reader.ReadAsync(wait.Token);
                    messages.Merge(JObject.Parse(first)["M"]);
                    while (conn.Outbox.Reader.TryRead(out var more)) messages.Merge(JObject.Parse(more)["M"]);
                }
                catch (OperationCanceledException)
                {
                }
            }
            if (ctx.RequestAborted.IsCancellationRequested) return;
            await Json(ctx, new JObject { ["C"] = "d-" + _cursor, ["M"] = messages });
        }

        /// <summary>A hub invocation: data={"H":hub,"M":method,"A":[args],"I":id}; answers {"I":id} (or "E" on failure).</summary>
        private async Task Send(HttpContext ctx, string connectionId)
        {
            string data;
            if (ctx.Request.HasFormContentType) data = (await ctx.Request.ReadFormAsync())["data"];
            else data = QueryHelpers.ParseQuery(await new System.IO.StreamReader(ctx.Request.Body).ReadToEndAsync())["data"];
            var invocation = JObject.Parse(data);
            var reply = new JObject { ["I"] = invocation["I"] };
            try
            {
                var args = ((JArray)invocation["A"]).Select(a => a.Type == JTokenType.Null ? null : a.ToString()).ToArray();
                if (!string.Equals((string)invocation["H"], ChatServerHub.Name, StringComparison.OrdinalIgnoreCase)) throw new InvalidOperationException("'" + invocation["H"] + "' Hub could not be resolved.");
                _hub.Invoke(connectionId, (string)invocation["M"], args);
            }
            catch (Exception e)
            {
                reply["E"] = e.Message;
            }
            await Json(ctx, reply);
        }

        private static Task Json(HttpContext ctx, JObject body)
        {
            ctx.Response.ContentType = "application/json; charset=UTF-8";
            return ctx.Response.WriteAsync(body.ToString(Formatting.None));
        }
    }
}
