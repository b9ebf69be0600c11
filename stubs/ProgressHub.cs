// Stand-in for the progress server that ProgressViewer talks to; not a part of the library.
// A client that invokes ProgressUpdate(taskId) joins the group of that task; a MessageDto posted as
// JSON to /progress/{taskId} is relayed to that group under the same method name.
using com.seltenex.ProgressViewer.Common.Dtos;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.SignalR;

namespace stubs;

public class ProgressHub : Hub
{
    public Task ProgressUpdate(string taskId) => Groups.AddToGroupAsync(Context.ConnectionId, taskId);
}

public static class ProgressHubEndpoints
{
    public static void MapProgressHub(this IEndpointRouteBuilder app, string pattern)
    {
        app.MapHub<ProgressHub>(pattern);
        app.MapPost("/progress/{taskId}", (string taskId, MessageDto message, IHubContext<ProgressHub> hub) =>
            hub.Clients.Group(taskId).SendAsync(nameof(ProgressHub.ProgressUpdate), message));
    }
}
