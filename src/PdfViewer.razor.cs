/*
 * Embeds a PDF through Google's hosted document viewer inside a full-viewport wrapper, or shows a
 * short "no PDF" message when no URL is given.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using System;

namespace BestFrenchNovels.Components
{
    public class PdfViewer : ComponentBase
    {
        /// <summary>
        /// EditorRequired only warns at build time when the parameter is left out; at run time the
        /// default is the empty string.
        /// </summary>
        [Parameter, EditorRequired]
        public string PdfUrl { get; set; } = string.Empty;

        private string ViewerUrl =>
        $"https://docs.google.com/gview?embedded=true&url={Uri.EscapeDataString(PdfUrl)}";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "pdf-wrapper");

            // Empty or whitespace-only URLs never reach the viewer.
            if (string.IsNullOrWhiteSpace(PdfUrl))
            {
                builder.AddMarkupContent(2, "<p>Aucun PDF</p>");
            }
            else
            {
                builder.OpenElement(3, "iframe");
                builder.AddAttribute(4, "src", ViewerUrl);
                builder.AddAttribute(5, "loading", "lazy");
                // Adds allowfullscreen as a boolean attribute with no value.
                builder.AddAttribute(6, "allowfullscreen");
                builder.CloseElement();
            }

            builder.CloseElement();

            builder.AddMarkupContent(7, "\n\n\n");
            builder.AddMarkupContent(8, @"<style>
    .pdf-wrapper {
        position: fixed;
        inset: 0;
        background: #f5f5f5;
    }

        .pdf-wrapper iframe {
            width: 100%;
            height: 100%;
            border: none;
        }

</style>");
        }
    }
}
