/*
 * Navigation entry with a required name and route and an optional color, icon fragment and submenu
 * fragment; these are plain parameters with no logic.
 */
using Microsoft.AspNetCore.Components;

namespace com.seltenex.UI.Navigation
{
    public partial class NavItem : ComponentBase
    {
        [Parameter]
        public required string Name { get; set; }
        [Parameter]
        public required string Route { get; set; }
        [Parameter]
        public string? Color { get; set; }
        [Parameter]
        public RenderFragment? Icon { get; set; }
        [Parameter]
        public RenderFragment? Submenu { get; set; }

    }
}
