/*
 * Keeps a dark-mode flag in step with a cookie through the page's darkMode script. The cookie is
 * read once after the first render, and each toggle writes it back and reapplies the theme.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace com.seltenex.UI;

public partial class DarkModeToggle : ComponentBase
{
    [Inject] private IJSRuntime JS { get; set; } = default!;
    private bool isDark;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            var cookie = await JS.InvokeAsync<string>("darkMode.getCookie");
            isDark = cookie == "true";
            await JS.InvokeVoidAsync("darkMode.applyTheme");
        }
    }

    private async Task ToggleTheme()
    {
        isDark = !isDark;
        // Lower case matches the exact "true" that is compared on first render.
        await JS.InvokeVoidAsync("darkMode.setCookie", isDark.ToString().ToLower());
        await JS.InvokeVoidAsync("darkMode.applyTheme");
    }
}
