// Stand-in for the Getui REST v2 service, which can't be reached here. It knows the one app in its
// appsettings.json ("App"), signs it in, keeps tokens and task ids in memory, and answers the routes
// the client calls with the codes of the client's Model/Enum/Code.cs. Start:
//   dotnet run --project stubs/GetuiServer --urls http://127.0.0.1:5080
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using VelraTro.Getui.Client.Model.Enum;

GetuiServer.Build(args).Run();

public static class GetuiServer
{
    /// <summary>Builds the server; each one has its own tokens and tasks.</summary>
    public static WebApplication Build(params string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var app = builder.Build();
        var known = builder.Configuration.GetSection("App");
        var tokens = new ConcurrentDictionary<string, (string AppId, DateTimeOffset Expiry)>();
        var tasks = new ConcurrentDictionary<string, bool>();

        app.MapPost("/v2/{appId}/auth", (string appId, JsonObject body) =>
        {
            string appKey = body["appkey"]?.ToString(), timestamp = body["timestamp"]?.ToString();
            // Only the one app configured under App can sign in here, while Getui serves every
            // registered app.
            if (appId != known["appId"] || appKey != known["appKey"])
                return Answer(Code.PARAMFAIL, "unknown appId or appkey");
            if (!long.TryParse(timestamp, out long ms) || Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - ms) > 600_000)
                return Answer(Code.PARAMFAIL, "timestamp is not a millisecond time within 10 minutes of the server's clock");
            string sign = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(appKey + timestamp + known["masterSecret"])));
            if (body["sign"]?.ToString() != sign)
                return Answer(Code.PARAMFAIL, "sign is wrong");

            string token = RandomNumberGenerator.GetHexString(64, lowercase: true);
            var expiry = DateTimeOffset.UtcNow.AddHours(24);
            tokens[token] = (appId, expiry);
            return Answer(Code.SUCCESS, "success", new JsonObject { ["expire_time"] = expiry.ToUnixTimeMilliseconds().ToString(), ["token"] = token });
        });

        foreach (string by in new[] { "cid", "alias" })
        {
            app.MapPost($"/v2/{{appId}}/push/single/{by}", (string appId, HttpRequest request, JsonObject body) =>
                WithToken(appId, request, () => Check(body, by) ?? Answer(Code.SUCCESS, "success", Push(body, by, new JsonObject()))));

            app.MapPost($"/v2/{{appId}}/push/single/batch/{by}", (string appId, HttpRequest request, JsonObject body) => WithToken(appId, request, () =>
            {
                var messages = (body["msg_list"] as JsonArray)?.OfType<JsonObject>().ToList();
                if (messages == null || messages.Count == 0)
                    return Answer(Code.PARAMFAIL, "msg_list is required");
                var failure = messages.Select(m => Check(m, by)).FirstOrDefault(f => f != null);
                if (failure != null)
                    return failure;

                var data = new JsonObject();
                foreach (var message in messages)
                    Push(message, by, data);
                return Answer(Code.SUCCESS, "success", data);
            }));
        }

        return app;

        IResult WithToken(string appId, HttpRequest request, Func<IResult> answer)
            => tokens.TryGetValue(request.Headers["token"].ToString(), out var token) && token.AppId == appId && token.Expiry > DateTimeOffset.UtcNow
                ? answer()
                : Answer(Code.TOKENFAIL, "token is wrong or expired");

        // Null when the message can be pushed, else the failure to answer.
        IResult Check(JsonObject message, string by)
        {
            if (string.IsNullOrEmpty(message["request_id"]?.ToString()))
                return Answer(Code.PARAMFAIL, "request_id is required");
            if (message["audience"]?[by] is not JsonArray { Count: > 0 })
                return Answer(Code.PARAMFAIL, $"audience.{by} is required");
            var push = message["push_message"] as JsonObject;
            if (push?["notification"] == null && push?["transmission"] == null && push?["revoke"] == null)
                return Answer(Code.PARAMFAIL, "push_message needs a notification, a transmission or a revoke");
            if (push["revoke"] is JsonObject revoke && revoke["force"]?.GetValue<bool>() != true
                && !tasks.ContainsKey(revoke["old_task_id"]?.ToString() ?? ""))
                return Answer(Code.TASKSFAIL, "old_task_id is not a task of this server");
            return null;
        }

        // Adds to data a new task id, remembered, with each target's status.
        JsonObject Push(JsonObject message, string by, JsonObject data)
        {
            string taskId = "task-" + RandomNumberGenerator.GetHexString(16, lowercase: true);
            tasks[taskId] = true;
            var status = new JsonObject();
            // Every target is answered successed_online whatever its state, and nothing is
            // delivered; the Getui service sends the push and reports each target's own status.
            foreach (var target in message["audience"][by].AsArray())
                status[target.ToString()] = "successed_online";
            data[taskId] = status;
            return data;
        }
    }

    private static IResult Answer(Code code, string msg, JsonNode data = null)
    {
        var body = new JsonObject { ["code"] = (int)code, ["msg"] = msg };
        if (data != null) body["data"] = data;
        return Results.Json(body);
    }
}
