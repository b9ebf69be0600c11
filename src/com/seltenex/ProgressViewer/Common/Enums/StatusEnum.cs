/*
 * The states that each progress message can report for a task.
 */
namespace com.seltenex.ProgressViewer.Common.Enums;

public enum StatusEnum
{
    Running,
    Warning,
    Failed,
    Success
}
