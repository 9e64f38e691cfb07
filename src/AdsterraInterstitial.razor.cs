/*
 * Shows a modal overlay with a close button and an empty container for an interstitial ad, driven
 * from outside through Show. Show turns the overlay on and renders it, and only then hands off to
 * the page's script. Close hides the overlay and tells the script to hide too. The style block
 * renders whether or not the overlay is visible.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Threading.Tasks;

namespace BestFrenchNovels.Components
{
    public class AdsterraInterstitial : ComponentBase
    {
        [Inject] private IJSRuntime JS { get; set; }

        /// <summary>
        /// Starts hidden, so only the style block renders until Show runs.
        /// </summary>
        private bool Visible = false;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (Visible)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "id", "adsterra-interstitial-overlay");
                builder.AddAttribute(2, "class", "interstitial-overlay");

                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "interstitial-box");

                builder.OpenElement(5, "button");
                builder.AddAttribute(6, "class", "close-btn");
                // Created with this as receiver, so the component re-renders after Close finishes
                // and the overlay disappears.
                builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Close));
                builder.AddMarkupContent(8, "✕");
                builder.CloseElement();

                builder.AddMarkupContent(9, "\n            <div id=\"adsterra-interstitial-container\"></div>");

                builder.CloseElement();
                builder.CloseElement();
            }

            builder.AddMarkupContent(10, @"<style>

    .interstitial-overlay {
        position: fixed;
        inset: 0;
        background: rgba(0,0,0,0.6);
        z-index: 10000;
        display: flex;
        align-items: center;
        justify-content: center;
    }

    .interstitial-box {
        position: relative;
        background: #fff;
        padding: 16px;
        border-radius: 12px;
        max-width: 90vw;
    }

    .close-btn {
        position: absolute;
        top: 6px;
        right: 8px;
        border: none;
        background: transparent;
        font-size: 20px;
        cursor: pointer;
    }

</style>");
        }

        /// <summary>
        /// Called by whatever code holds this instance. The returned task completes only after both
        /// the 50 ms wait and the script call have finished.
        /// </summary>
        public async Task Show()
        {
            Visible = true;
            StateHasChanged(); // Très important

            // On attend 50ms pour laisser Blazor rendre le DIV #adsterra-interstitial-container
            await Task.Delay(50);

            // Ensuite on appelle JS
            await JS.InvokeVoidAsync("showAdsterraInterstitial");
        }

        private async Task Close()
        {
            Visible = false;
            await JS.InvokeVoidAsync("hideAdsterraInterstitial");
        }
    }
}
