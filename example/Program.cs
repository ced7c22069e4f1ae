// The library's example: what an ASP.NET Core host of the library does, and no more.
// Usage: cid|alias <target> [<target>…]. One target sends a single text notification, several send
// them as one batch; it prints the reply's task id, cid and status.
using Microsoft.Extensions.Caching;
using VelraTro.Getui.Client.Enum;
using VelraTro.Getui.Client.Interface;
using VelraTro.Getui.Client.Request;

if (args.Length < 2 || args[0] is not ("cid" or "alias"))
{
    Console.Error.WriteLine("usage: cid|alias <target> [<target>...]");
    return 2;
}

var builder = WebApplication.CreateBuilder();
builder.Services.AddMemoryCache().AddSingleton<ICache, InMemoryCache>();
builder.Services.AddGetuiServices();
using var scope = builder.Build().Services.CreateScope();
var client = scope.ServiceProvider.GetRequiredService<IToSingleClient>();

var targets = args.Skip(1).ToArray();
var reply = (args[0], targets.Length) switch
{
    ("cid", 1) => await client.ToSingleNotificationTxtAsync(ByCid(targets[0])),
    ("cid", _) => await client.ToSingleNotificationTxtAsync(targets.Select(ByCid)),
    (_, 1) => await client.ToSingleNotificationTxtAsync(ByAlias(targets[0])),
    _ => await client.ToSingleNotificationTxtAsync(targets.Select(ByAlias))
};
Console.WriteLine($"task {reply.TaskId} cid {reply.CId} status {reply.Status}");
return 0;

static NotificationTxtCidRequest ByCid(string cid) => new()
{
    RequestId = Guid.NewGuid().ToString("N"),
    Audience = new CidAudience { Cid = new[] { cid } },
    PushMessage = Text()
};

static NotificationTxtAliasRequest ByAlias(string alias) => new()
{
    RequestId = Guid.NewGuid().ToString("N"),
    Audience = new AliasAudience { Alias = new[] { alias } },
    PushMessage = Text()
};

static NotificationRequest<NotificationText> Text() => new()
{
    Notification = new NotificationText
    {
        Title = "Hello",
        Body = "A text notification",
        BigText = "A text notification from the example",
        ClickTypeEnum = ClickType.STARTAPP
    }
};
