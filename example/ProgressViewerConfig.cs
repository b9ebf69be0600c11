using BrateVio.com.seltenex.UI.ProgressViewer;

namespace example;

/// <summary>
/// The hub settings that ProgressViewer reads, bound from the section ProgressViewer of appsettings.json.
/// </summary>
public record ProgressViewerConfig(string SignalRHubUri, string MethodName) : IProgressViewerConfig;
