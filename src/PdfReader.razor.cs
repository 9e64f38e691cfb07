/*
 * Fills the viewport with an iframe that opens FileUrl through the local pdf-viewer.html page,
 * passing it escaped as the file query value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using System;


namespace BestFrenchNovels.Components
{
    public class PdfReader : ComponentBase
    {
        [Inject] private NavigationManager Nav { get; set; } = default!;

        [Parameter]
        public string FileUrl { get; set; } = "";

        /// <summary>
        /// Recomputed on each render; with the default empty FileUrl it yields
        /// 'pdf-viewer.html?file='.
        /// </summary>
        private string ViewerUrl => $"pdf-viewer.html?file={Uri.EscapeDataString(FileUrl)}";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "iframe");
            builder.AddAttribute(1, "src", ViewerUrl);
            builder.AddAttribute(2, "style", "border:none; width:100%; height:100vh;");
            builder.CloseElement();
        }
    }
}
