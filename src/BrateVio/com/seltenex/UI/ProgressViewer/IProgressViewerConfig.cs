/*
 * Exposes two read-only string settings, a hub URI and a method name.
 */
namespace BrateVio.com.seltenex.UI.ProgressViewer
{
    public interface IProgressViewerConfig
    {
        string SignalRHubUri { get; }
        string MethodName { get; }
    }
}
