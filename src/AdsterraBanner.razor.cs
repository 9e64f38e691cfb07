/*
 * Renders a fixed bottom container holding an empty banner div, then asks the page's script to
 * fill it once that markup is in the DOM after the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System.Threading.Tasks;

namespace BestFrenchNovels.Components
{
    public class AdsterraBanner : ComponentBase
    {
        [Inject] private IJSRuntime JS { get; set; } = default!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0,
                "<div class=\"adsterra-fixed-bottom\"><div id=\"adsterra-banner-container\"></div></div>");
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Guarded so that later re-renders don't call the script again.
            if (firstRender)
            {
                await JS.InvokeVoidAsync("loadAdsterraBanner");
            }
        }
    }
}
