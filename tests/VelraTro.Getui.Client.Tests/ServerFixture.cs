using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace VelraTro.Getui.Client.Tests
{
    /// <summary>
    /// The stand-in Getui server, hosted in-process on a free loopback port for every test.
    /// </summary>
    public class ServerFixture : IAsyncLifetime
    {
        private WebApplication _server;

        public string Url { get; private set; }

        public async Task InitializeAsync()
        {
            _server = GetuiServer.Build("--urls", "http://127.0.0.1:0", "--contentRoot", AppContext.BaseDirectory);
            await _server.StartAsync();
            Url = _server.Urls.First();
        }

        public async Task DisposeAsync() => await _server.DisposeAsync();

        /// <summary>
        /// Joins the library as a host does: a Gt section pointing at the server, the stand-in
        /// ICache, and AddGetuiServices with the host's IConfiguration and IHostingEnvironment.
        /// </summary>
        public IServiceProvider Host()
        {
            var builder = Host(new Dictionary<string, string>
            {
                ["Gt:0:appId"] = "example-app",
                ["Gt:0:appKey"] = "example-key",
                ["Gt:0:masterSecret"] = "example-secret",
                ["Gt:0:host"] = Url + "/v2"
            });
            builder.Services.AddGetuiServices();
            return builder.Build().Services.CreateScope().ServiceProvider;
        }

        public static WebApplicationBuilder Host(Dictionary<string, string> settings)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Configuration.AddInMemoryCollection(settings);
            builder.Services.AddMemoryCache().AddSingleton<ICache, InMemoryCache>();
            return builder;
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
