/*
 * Shows a PDF in an iframe that points at the app's local pdf-viewer.html page, with a fixed back
 * button above it that returns to the home route.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;

namespace BestFrenchNovels.Components
{
    public class PdfJsViewer : ComponentBase
    {
        [Inject] private NavigationManager Nav { get; set; } = default!;

        /// <summary>
        /// Must be set before rendering, because Uri.EscapeDataString throws on null.
        /// </summary>
        [Parameter]
        public string PdfUrl { get; set; } = null!;

        private void GoBack()
        {
            Nav.NavigateTo("/", forceLoad: false); // SPA, pas de reload
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "pdf-back-btn");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddMarkupContent(3, "\n    ← Retour\n");
            builder.CloseElement();

            builder.AddMarkupContent(4, "\n\n");

            // The src is relative, so the browser resolves it against the page's base URI. For
            // example, PdfUrl 'books/a b.pdf' becomes 'pdf-viewer.html?file=books%2Fa%20b.pdf'.
            builder.OpenElement(5, "iframe");
            // PdfUrl is escaped so its own query or hash stays inside the file parameter.
            builder.AddAttribute(6, "src", "pdf-viewer.html?file=" + Uri.EscapeDataString(PdfUrl));
            // The 100vh height fills the viewport, and the back button stays on top through its
            // fixed position and z-index 9999.
            builder.AddAttribute(7, "style", "width:100%;height:100vh;border:none;");
            builder.CloseElement();

            builder.AddMarkupContent(8, "\n\n\n");
            builder.AddMarkupContent(9, @"<style>
    .pdf-back-btn {
        position: fixed;
        top: env(safe-area-inset-top, 16px);
        left: 10px;
        z-index: 9999;
        margin-top: 35px;
        background: rgba(0,0,0,.7);
        color: white;
        border: none;
        padding: 10px 14px;
        border-radius: 14px;
        font-size: 14px;
        backdrop-filter: blur(10px);
    }

</style>");
        }

    }

}
