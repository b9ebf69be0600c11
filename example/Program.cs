/*
 * Runs the example Blazor server app and maps the progress hub at /progresshub, with
 * ProgressViewer configured from the app settings.
 */
using BrateVio;
using BrateVio.com.seltenex.UI.ProgressViewer;
using example;
using stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddSignalR();
builder.Services.AddScoped<ExampleJsInterop>();
builder.Services.AddSingleton<IProgressViewerConfig>(
    builder.Configuration.GetSection("ProgressViewer").Get<ProgressViewerConfig>()!);

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
// Also maps POST /progress/{taskId}, which relays updates to that task's group.
app.MapProgressHub("/progresshub");
app.Run();
