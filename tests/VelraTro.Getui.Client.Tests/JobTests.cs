/*
 * Each push job runs end to end here. A provider from ServerFixture.Host() resolves the clients as
 * a host would and sends to the GetuiServer test server, whose replies give each test a task id
 * and a per-target status. The request builders give every message a fresh request id, and
 * FaultTests reuses Text and ByCid. The last test reads the cached access token through ICache to
 * follow how the token is kept, dropped and replaced.
 */
using Microsoft.Extensions.Caching;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Request;
using Xunit;

namespace VelraTro.Getui.Client.Tests
{
    /// <summary>
    /// One test a job, through the library as a host joins it and the stand-in server.
    /// </summary>
    [Collection("server")]
    public class JobTests
    {
        private readonly IServiceProvider _services;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test resolves its clients from a
        /// provider made just for it.
        /// </summary>
        public JobTests(ServerFixture server) => _services = server.Host();

        private IToSingleClient Client => _services.GetRequiredService<IToSingleClient>();

        internal static NotificationRequest<NotificationText> Text() => new()
        {
            Notification = new NotificationText { Title = "Hello", Body = "A text", BigText = "A long text" }
        };

        /// <summary>
        /// Each request gets a new RequestId of 32 hex digits; the server refuses any request whose
        /// request_id is missing or empty.
        /// </summary>
        internal static NotificationTxtCidRequest ByCid(string cid) => new()
        {
            RequestId = Guid.NewGuid().ToString("N"),
            Audience = new CidAudience { Cid = new[] { cid } },
            PushMessage = Text()
        };

        private static NotificationTxtAliasRequest ByAlias(string alias) => new()
        {
            RequestId = Guid.NewGuid().ToString("N"),
            Audience = new AliasAudience { Alias = new[] { alias } },
            PushMessage = Text()
        };

        [Fact]
        public void AddGetuiServices_registers_the_clients()
        {
            Assert.IsType<GetuiClient>(_services.GetRequiredService<IGetuiClient>());
            Assert.IsType<ToSingleClient>(_services.GetRequiredService<IToSingleClient>());
            Assert.IsType<ToListClient>(_services.GetRequiredService<IToListClient>());
        }

        [Fact]
        public async Task Single_push_by_cid_returns_the_task_cid_and_status()
        {
            var reply = await Client.ToSingleNotificationTxtAsync(ByCid("cid-1"));

            // Server task ids are task- followed by 16 hex digits, and every target is reported as
            // successed_online.
            Assert.StartsWith("task-", reply.TaskId);
            Assert.Equal("cid-1", reply.CId);
            Assert.Equal("successed_online", reply.Status);
        }

        [Fact]
        public async Task Single_push_by_alias_returns_the_task_and_alias()
        {
            var reply = await Client.ToSingleNotificationTxtAsync(ByAlias("alice"));

            Assert.StartsWith("task-", reply.TaskId);
            // By alias, CId holds the alias itself, because the server keys each status by the
            // audience entry.
            Assert.Equal("alice", reply.CId);
        }

        [Fact]
        public async Task Batches_by_cid_and_by_alias_return_the_first_task()
        {
            // A sequence of requests goes to the batch route, where the server makes one task per
            // message inside one data object; the reply is expected to describe the first message,
            // cid-1.
            var byCid = await Client.ToSingleNotificationTxtAsync(new[] { "cid-1", "cid-2" }.Select(ByCid));
            var byAlias = await Client.ToSingleNotificationTxtAsync(true, new[] { "alice", "bob" }.Select(ByAlias));

            Assert.Equal(("cid-1", "successed_online"), (byCid.CId, byCid.Status));
            Assert.Equal(("alice", "successed_online"), (byAlias.CId, byAlias.Status));
        }

        [Fact]
        public async Task A_token_is_cached_cleared_and_renewed_when_the_server_refuses_it()
        {
            var cache = _services.GetRequiredService<ICache>();
            // This is the cache key for the access token of the app example-app; reading it shows
            // the test which token the library holds.
            const string key = "VelraTro.Getui.Client.Getui:example-app:AccessToken";

            await Client.ToSingleNotificationTxtAsync(ByCid("cid-1"));
            string first = await cache.RetrieveAsync<string>(key);
            await Client.ToSingleNotificationTxtAsync(ByCid("cid-1"));
            // The second push reuses the cached token instead of signing in again, so the cached
            // value stays the same.
            Assert.Equal(first, await cache.RetrieveAsync<string>(key));

            // After ClearAccessToken the next push has to sign in again, and the server issues a
            // new random 64-digit token, so it differs from the first.
            Assert.True(await _services.GetRequiredService<IGetuiClient>().ClearAccessToken());
            await Client.ToSingleNotificationTxtAsync(ByCid("cid-1"));
            string second = await cache.RetrieveAsync<string>(key);
            Assert.NotEqual(first, second);

            // The server never issued this token, so WithToken answers TOKENFAIL; the push is
            // still expected to succeed, with a fresh token replacing this one in the cache.
            await cache.StoreAsync(key, "a-token-the-server-never-issued", DateTime.Now.AddHours(1));
            var reply = await Client.ToSingleNotificationTxtAsync(ByCid("cid-1"));
            Assert.Equal("cid-1", reply.CId);
            Assert.NotEqual("a-token-the-server-never-issued", await cache.RetrieveAsync<string>(key));
        }
    }
}
