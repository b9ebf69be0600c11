using com.seltenex.ProgressViewer.Common.Enums;

namespace com.seltenex.ProgressViewer.Common.Dtos;

/// <summary>
/// One progress update of a task, as the SignalR hub sends it.
/// </summary>
public record MessageDto(string TaskId, string Message, StatusEnum Status);
