// Stand-in for the SELVADEX backend: starts its HTTP API on this machine's loopback, where AppData.Main.PreUrl points.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace SELVADEX.ApiServer
{
    public static class ApiServerHost
    {
        public const string DefaultUrl = "http://127.0.0.1:5080";

        /// <summary>
        /// Starts the server at the url with a store fresh from seed.json, its SMS texts going to sms
        /// (default the console), and returns it running.
        /// </summary>
        public static WebApplication Start(string url, TextWriter sms = null)
        {
            // No watching of the settings files: a test run starts a server for each test.
            var builder = WebApplication.CreateBuilder(new[] { "--hostBuilder:reloadConfigOnChange=false" });
            builder.WebHost.UseUrls(url);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var app = builder.Build();
            // The app's PreUrl may end in /API; the same endpoints answer with and without it.
            app.UsePathBase("/API");
            app.UseRouting();
            var store = Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            store.Sms = sms ?? Console.Out;
            Endpoints.Map(app, store);
            app.Start();
            return app;
        }

        /// <summary>
        /// dotnet run --project stubs/ApiServer -- --urls http://127.0.0.1:5080
        /// </summary>
        public static void Main(string[] args)
        {
            var url = new ConfigurationBuilder().AddCommandLine(args).Build()["urls"] ?? DefaultUrl;
            var app = Start(url);
            Console.WriteLine("SELVADEX API stand-in listening on {0}", string.Join(", ", app.Urls));
            app.WaitForShutdown();
        }
    }
}
