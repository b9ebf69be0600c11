/*
 * Layout inputs: optional fragments for extra head content, side navigation and body, plus a
 * header string.
 */
using Microsoft.AspNetCore.Components;

namespace BrateVio.com_seltenex_layout;
public partial class DefaultLayout: ComponentBase
{
    [Parameter]
    public RenderFragment? HeadExtra { get; set; }
    

    [Parameter]
    public RenderFragment? NavSideMenu { get; set; }

    [Parameter]
    public RenderFragment? Body { get; set; }

    [Parameter]
    public string Header { get; set; }
}
