/*
 * Follows one task's progress over a SignalR hub. Each parameter set builds a new
 * auto-reconnecting connection, registers a handler under the configured method name, starts the
 * connection, then invokes that same method name with the task id. Incoming messages update the
 * view on the renderer's context. Dispose stops and releases the connection, and the remaining
 * methods raise OnClose or toggle the list view.
 */
using com.seltenex.ProgressViewer.Common.Dtos;
using com.seltenex.ProgressViewer.Common.Enums;
using BrateVio.com.seltenex.UI.ProgressViewer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.SignalR.Client;

namespace com.seltenex.UI.ProgressViewer;
public partial class ProgressViewer : IDisposable
{
    [Parameter]
    public string? TaskId { get; set; }
    [Parameter]
    public EventCallback OnClose { get; set; }
    [Inject]
    private IProgressViewerConfig AppConfig { get; set; } = default!;

    private List<MessageDto> Messages = [];
    /// <summary>
    /// Placeholder shown with status Running until the first hub message arrives.
    /// </summary>
    private MessageDto LatestMessage = new(string.Empty, "Loading...",StatusEnum.Running);
    private HubConnection? hubConnection;
    private bool isShowList = false;

    protected override async Task OnParametersSetAsync()
    {
        // A null TaskId fails the whole parameter pass, but an empty string still goes ahead.
        if (TaskId is null)
        {
            throw new Exception("Task Id cannot be empty!");
        }

        // The previous task's connection is disposed before a new one is built for this TaskId.
        if (hubConnection != null)
        {
            await hubConnection.DisposeAsync();
        }

        hubConnection = new HubConnectionBuilder()
            .WithUrl(AppConfig.SignalRHubUri)
            .WithAutomaticReconnect()
            .Build();

        // Mendaftarkan Handler
        hubConnection.On<MessageDto>(AppConfig.MethodName, async (taskInfo) =>
        {
            // Hub callbacks arrive off the render context, so the state changes and
            // StateHasChanged are marshalled through InvokeAsync.
            await InvokeAsync(() =>
            {
                // LatestMessage always shows the latest update while Messages keeps the full history for
                // the list view.
                LatestMessage = taskInfo;
                Messages.Add(taskInfo);
                StateHasChanged();
            });
        });

        try
        {
            // Memulai Koneksi
            await hubConnection.StartAsync();

            await hubConnection.InvokeAsync(AppConfig.MethodName, TaskId);
        }
        catch (Exception ex)
        {
            // Rethrows with the same message and keeps the original as the inner exception.
            throw new Exception(ex.Message, ex);
        }
    }
    // Method Dispose() (Cleanup)
    public async void Dispose()
    {
        if (hubConnection != null)
        {
            // StopAsync failures are only logged, so DisposeAsync and the null reset still run.
            try
            {
                // Hentikan dan buang koneksi
                await hubConnection.StopAsync();
            }
            catch (Exception ex)
            {
                // Hindari melempar exception di dalam Dispose() atau ObjectDisposedException
                Console.Error.WriteLine("SignalR Connection Error during StopAsync: " + ex.Message);
            }

            await hubConnection.DisposeAsync();
            hubConnection = null;
        }
    }

    
    private async Task Close() => await OnClose.InvokeAsync();

    private void ShowList() => isShowList = true;
    private void HideList() => isShowList = false;
}
