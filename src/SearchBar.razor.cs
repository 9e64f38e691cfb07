/*
 * Renders a magnifier icon button that sends the user to the /search route within the app.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace BestFrenchNovels.Components;

public class SearchBar : ComponentBase
{
    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;

    protected void GoToSearch()
    {
        // Navigates without a full reload and adds a new history entry, so going back returns to
        // the previous page.
        NavigationManager.NavigateTo(
            "/search",
            forceLoad: false,
            replace: false
        );
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "button");
        // The class carries no styling here; Home's style block defines .search-btn.
        builder.AddAttribute(1, "class", "search-btn");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoToSearch));
        builder.AddContent(3, new MarkupString(@"<svg width=""20"" height=""20"" viewBox=""0 0 24 24"" fill=""none""
     stroke=""currentColor"" stroke-width=""2""
     stroke-linecap=""round"" stroke-linejoin=""round"">
    <circle cx=""11"" cy=""11"" r=""8""/>
    <line x1=""21"" y1=""21"" x2=""16.65"" y2=""16.65""/>
</svg>"));
        builder.CloseElement();
    }
}
