/*
 * Tests drive the clients against the GetuiServer test server that the shared ServerFixture hosts,
 * and provoke failures there: an unknown task id brings a TASKSFAIL answer, and an unmapped path
 * brings HTTP 404. The other tests need no server. They serialize requests and parse replies with
 * Newtonsoft.Json directly, which pins the wire names, enum forms and null rules that the jobs
 * depend on.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelraTro.Getui.Client.Enum;
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Model.Enum;
using VelraTro.Getui.Client.Request;
using VelraTro.Getui.Client.Response;
using VelraTro.Json;
using VelraTro.Model;
using Xunit;

namespace VelraTro.Getui.Client.Tests
{
    /// <summary>
    /// The rules and error paths the jobs rest on.
    /// </summary>
    [Collection("server")]
    public class FaultTests
    {
        private readonly ServerFixture _server;

        public FaultTests(ServerFixture server) => _server = server;

        [Fact]
        public void A_missing_Gt_section_leaves_the_collection_unchanged()
        {
            // An empty configuration has no Gt section, so AddGetuiServices is expected to add no
            // registration at all; comparing the counts catches even one stray service.
            var services = ServerFixture.Host(new Dictionary<string, string>()).Services;
            int before = services.Count;

            services.AddGetuiServices();

            Assert.Equal(before, services.Count);
        }

        [Fact]
        public async Task A_non_success_code_fails_with_the_code_text_and_the_service_msg()
        {
            var client = _server.Host().GetRequiredService<IToSingleClient>();

            // The server's Check finds no such old_task_id among the tasks it issued and, as force
            // isn't set, answers TASKSFAIL before any push is made.
            var fail = await Assert.ThrowsAsync<FailException>(() => client.ToSingleRevokeAsync(new RevokeCidRequest
            {
                RequestId = Guid.NewGuid().ToString("N"),
                Audience = new CidAudience { Cid = new[] { "cid-1" } },
                PushMessage = new RevokeRequest { Revoke = new Revoke { OldTaskId = "task-never-issued" } }
            }));

            // The expected message is the text the library gives TASKSFAIL, then a space, then the
            // msg from the server's reply.
            Assert.Equal("任务无效或定时任务时间不合法 old_task_id is not a task of this server", fail.Message);
        }

        [Fact]
        public async Task An_http_status_outside_the_passed_ones_fails_with_that_status()
        {
            var client = _server.Host().GetRequiredService<IGetuiClient>();

            // The server maps no route at no/such/path, so ASP.NET Core answers 404, and the
            // client is expected to throw with that status as Code rather than read a body.
            var fail = await Assert.ThrowsAsync<FailException>(() => client.PostAsync<BaseResponse, AuthRequest>(new AuthRequest(), "no/such/path"));

            Assert.Equal(404, fail.Code);
        }

        [Fact]
        public void Request_json_writes_enum_descriptions_and_the_android_ups()
        {
            var request = JobTests.ByCid("cid-1");
            request.PushMessage.Notification.ClickTypeEnum = ClickType.URL;
            request.PushChannel = new PushChannelRequest
            {
                Ios = new Ios { IosTypeEnum = IosType.VOIP },
                Android = new Android { Ups = new Ups { Transmission = "vendor payload" } }
            };
            request.Setting = new SettingRequest { Strategy = new StrategyRequest { DefaultEnum = Strategy.GTCHANNE } };

            var json = JObject.Parse(JsonConvert.SerializeObject(request, Constant.WebApiSerializerSettings));

            // click_type and the iOS type are expected as lowercase text rather than enum numbers,
            // so changing their descriptions changes what the service receives.
            Assert.Equal("url", (string)json["push_message"]["notification"]["click_type"]);
            Assert.Equal("voip", (string)json["push_channel"]["ios"]["type"]);
            Assert.Equal("vendor payload", (string)json["push_channel"]["android"]["ups"]["transmission"]);
            // Setting is written under settings with nothing but strategy.default, and that value
            // is a number, so null members must be left out and this enum is not written as text.
            Assert.Equal("{\"strategy\":{\"default\":3}}", json["settings"].ToString(Formatting.None));
        }

        [Fact]
        public void CidResponse_reads_task_cid_and_status_and_an_empty_object_or_null_as_null()
        {
            // A CidResponse is read from an object shaped {taskId: {cid: status}}; the single pair
            // here gives t1, c1 and ok.
            var reply = JsonConvert.DeserializeObject<CidResponse>("{\"t1\":{\"c1\":\"ok\"}}");

            Assert.Equal(("t1", "c1", "ok"), (reply.TaskId, reply.CId, reply.Status));
            // An empty object reads as null rather than as a response with null fields, and a null
            // data in a failure reply likewise leaves Data null.
            Assert.Null(JsonConvert.DeserializeObject<CidResponse>("{}"));
            var failure = JsonConvert.DeserializeObject<BaseDataResponse<CidResponse>>("{\"code\":10001,\"msg\":\"token is wrong\",\"data\":null}");
            // Code 10001 is expected to read as Code.TOKENFAIL, while Msg keeps the server's text
            // unchanged.
            Assert.Equal((Code.TOKENFAIL, "token is wrong", (CidResponse)null), (failure.Code, failure.Msg, failure.Data));
        }

        [Fact]
        public async Task The_unregistered_Service_ToSingleClient_pushes_and_revokes_by_cid_and_by_alias()
        {
            var getui = _server.Host().GetRequiredService<IGetuiClient>();
            // Service.ToSingleClient is not in the container, so it is found by its full name and
            // built by reflection with the IGetuiClient as its only constructor argument;
            // Activator throws if no constructor takes that.
            var client = (IToSingleClient)Activator.CreateInstance(typeof(GetuiClient).Assembly.GetType("VelraTro.Getui.Client.Service.ToSingleClient"), getui);

            var pushed = await client.ToSingleNotificationTxtAsync(JobTests.ByCid("cid-1"));
            var byCid = await client.ToSingleRevokeAsync(new RevokeCidRequest
            {
                RequestId = Guid.NewGuid().ToString("N"),
                Audience = new CidAudience { Cid = new[] { "cid-1" } },
                PushMessage = new RevokeRequest { Revoke = new Revoke { OldTaskId = pushed.TaskId } }
            });
            // The server keeps every task id it issued and does not drop it on revoke, so the same
            // task can be revoked twice, once by cid and once by alias.
            var byAlias = await client.ToSingleRevokeAsync(new RevokeAliasRequest
            {
                RequestId = Guid.NewGuid().ToString("N"),
                Audience = new AliasAudience { Alias = new[] { "alice" } },
                PushMessage = new RevokeRequest { Revoke = new Revoke { OldTaskId = pushed.TaskId } }
            });

            Assert.Equal("cid-1", pushed.CId);
            // Each revoke reply names the single target of its audience, because the server lists
            // every target under the new task id it makes.
            Assert.Equal(("cid-1", "alice"), (byCid.CId, byAlias.CId));
        }
    }
}
