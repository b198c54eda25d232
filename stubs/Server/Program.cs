// Stand-in for the app's API server and chat server (the real ones are not available):
// ASP.NET Core on 127.0.0.1. Start: dotnet run --project stubs/Server -- --port 5000
// The app's settings then point at http://127.0.0.1:5000/api (API), /log (log), and
// http://127.0.0.1:5000 (chat: SignalR's /signalr is appended by the client).
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace DalvaTo.Server
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var port = 5000;
            var i = Array.IndexOf(args, "--port");
            if (i >= 0 && i + 1 < args.Length) port = int.Parse(args[i + 1]);
            var app = Build(port, args.Contains("--urls") ? args : new string[0]);
            app.Run();
        }

        /// <summary>Builds the server on 127.0.0.1:port (port 0 picks a free one); tests start it in-process.</summary>
        public static WebApplication Build(int port, string[] args = null, string seedFile = null)
        {
            var builder = WebApplication.CreateBuilder(args ?? new string[0]);
            if (args == null || !args.Contains("--urls")) builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            // The store is a service too, so a test can reach it (e.g. to set what only the pay service could).
            var store = Store.Load(seedFile ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(store);
            var app = builder.Build();
            var hub = new ChatServerHub(store);
            var handlers = new Handlers(store, hub);
            var signalR = new SignalRServer(hub);
            app.Use(async (ctx, next) =>
            {
                if (ctx.Request.Path.Value.Contains("/signalr/")) await signalR.Handle(ctx);
                else await next();
            });
            app.MapPost("/log", async ctx =>
            {
                var text = await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync();
                store.AddLog(text);
                Console.WriteLine("[log] " + text);
            });
            app.MapGet("/files/{id:int}/{name}", (int id, string name) =>
            {
                var file = store.GetFile(id);
                return file == null ? Results.NotFound() : Results.Bytes(file.Bytes, file.ContentType);
            });
            app.MapPost("/api", async ctx =>
            {
                var body = await new StreamReader(ctx.Request.Body, Encoding.UTF8).ReadToEndAsync();
                var baseUrl = ctx.Request.Scheme + "://" + ctx.Request.Host;
                var reply = handlers.Dispatch(Envelope.Read(body), baseUrl);
                ctx.Response.ContentType = "text/xml";
                await ctx.Response.WriteAsync(Envelope.Write(reply), Encoding.UTF8);
            });
            app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("DalvaTo server stand-in listening on " + string.Join(", ", app.Urls)));
            return app;
        }
    }
}
