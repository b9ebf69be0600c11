/*
 * Navigation link that turns its Color parameter into an inline style string and sizes it by
 * whether an icon is given. Attributes that match no parameter are captured so they can be passed
 * through.
 */
using Microsoft.AspNetCore.Components;

namespace com.seltenex.UI.Navigation;

public partial class NavLinkCustom: ComponentBase
{
    [Parameter]
    public required string Name { get; set; }
    [Parameter]
    public required string Route { get; set; }
    [Parameter]
    public bool IsUppercase { get; set; }
    [Parameter]
    public string Color { get; set; }
    [Parameter]
    public RenderFragment? Icon { get; set; }
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = default!;

    /// <summary>
    /// Runs after every parameter set, so each new Color or Icon is restyled.
    /// </summary>
    protected override void OnParametersSet()
    {
        Color = $"background-color: {Color};";
        // For example, Color "red" with no Icon gives "background-color: red; width: 50px; height:
        // 30px;", and with an Icon the height becomes 50px.
        Color += Icon == null ? " width: 50px; height: 30px;" : " width: 50px; height: 50px";
    }
}
