/*
 * Tests ProgressViewer under bUnit against a real SignalR hub started in-process on a free local
 * port. InitializeAsync starts the server and then registers a config that points the component at
 * that hub, so it must finish before any Render. Each test posts MessageDto JSON over HTTP, which
 * the hub relays to the task's group. The test then waits for the component to re-render.
 * DisposeAsync tears down the bUnit context before the server.
 */
using System.Net.Http.Json;
using BrateVio.com.seltenex.UI.ProgressViewer;
using Bunit;
using com.seltenex.ProgressViewer.Common.Dtos;
using com.seltenex.ProgressViewer.Common.Enums;
using com.seltenex.UI.ProgressViewer;
using example;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using stubs;
using Xunit;

namespace tests;

/// <summary>
/// ProgressViewer against the stand-in hub, served on 127.0.0.1 at a free port.
/// </summary>
public class ProgressViewerTests : BunitContext, IAsyncLifetime
{
    private WebApplication server = null!;
    private HttpClient http = null!;

    public async Task InitializeAsync()
    {
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the OS choose a free port; the bound address is read from server.Urls after
        // StartAsync.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Services.AddSignalR();
        server = builder.Build();
        server.MapProgressHub("/progresshub");
        await server.StartAsync();
        var url = server.Urls.First();
        http = new HttpClient { BaseAddress = new Uri(url) };
        // This is registered after StartAsync because the hub URL depends on the bound port.
        Services.AddSingleton<IProgressViewerConfig>(
            new ProgressViewerConfig(url + "/progresshub", nameof(ProgressHub.ProgressUpdate)));
    }

    public new async Task DisposeAsync()
    {
        // Components are disposed before the server they connect to is stopped.
        await base.DisposeAsync();
        await server.DisposeAsync();
    }

    private Task Post(string taskId, string message, StatusEnum status) =>
        http.PostAsJsonAsync($"/progress/{taskId}", new MessageDto(taskId, message, status));

    // ComponentBase renders once more when OnParametersSetAsync, which joins the task's group, has finished.
    private static void WaitUntilSubscribed(IRenderedComponent<ProgressViewer> cut, int renders) =>
        cut.WaitForState(() => cut.RenderCount >= renders);

    private static string Shown(IRenderedComponent<ProgressViewer> cut) =>
        cut.Find(".text-center .btn-link div:last-child").TextContent;

    [Fact]
    public async Task ShowsLatestMessageHistoryAndCloses()
    {
        var closed = false;
        var cut = Render<ProgressViewer>(p => p.Add(x => x.TaskId, "a").Add(x => x.OnClose, () => closed = true));
        Assert.Equal("Loading...", Shown(cut));
        // The component renders once at first and once more after the group join, so a post sent
        // earlier could be missed.
        WaitUntilSubscribed(cut, 2);

        await Post("a", "copying", StatusEnum.Running);
        await Post("a", "done", StatusEnum.Success);

        cut.WaitForAssertion(() => Assert.Equal("done", Shown(cut)));
        Assert.NotNull(cut.Find(".bi-check-circle-fill"));
        Assert.Empty(cut.FindAll("img"));
        cut.Find(".text-center .btn-link").Click();
        Assert.Equal(["copying", "done"], cut.FindAll("li").Select(li => li.TextContent.Trim()));
        // Per the next assertion, clicking a history entry's paragraph empties the list.
        cut.Find("li p").Click();
        Assert.Empty(cut.FindAll("li"));
        cut.Find("button").Click();
        Assert.True(closed);
    }

    [Fact]
    public async Task ChangedTaskIdStopsTheOldTasksMessages()
    {
        var cut = Render<ProgressViewer>(p => p.Add(x => x.TaskId, "a"));
        WaitUntilSubscribed(cut, 2);
        cut.Render(p => p.Add(x => x.TaskId, "b"));
        // The re-render with TaskId b adds two more renders, so a count of 4 means the join for b
        // has finished.
        WaitUntilSubscribed(cut, 4);

        await Post("a", "old", StatusEnum.Running);
        await Post("b", "new", StatusEnum.Running);

        cut.WaitForAssertion(() => Assert.Equal("new", Shown(cut)));
        cut.Find(".text-center .btn-link").Click();
        Assert.Equal(["new"], cut.FindAll("li").Select(li => li.TextContent.Trim()));
    }

    [Fact]
    public void NullTaskIdThrows()
    {
        // No TaskId is passed, so rendering throws with the message checked below.
        var error = Assert.Throws<Exception>(() => Render<ProgressViewer>());
        Assert.Equal("Task Id cannot be empty!", error.Message);
    }
}
