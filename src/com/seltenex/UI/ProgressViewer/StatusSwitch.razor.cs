/*
 * Holds a nullable status value as its only parameter for rendering.
 */
using com.seltenex.ProgressViewer.Common.Enums;
using Microsoft.AspNetCore.Components;

namespace com.seltenex.UI.ProgressViewer;
public partial class StatusSwitch : ComponentBase
{
    [Parameter]
    public StatusEnum? Status { get; set; }
}
