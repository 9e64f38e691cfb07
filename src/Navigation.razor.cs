/*
 * Draws the ad banner and a bottom bar with one button per nav item, and marks as active the
 * button whose id equals CurrentPage. A click sets CurrentPage locally and raises OnPageChange
 * with that id, which the layout turns into a route. The layout then passes the new id back in as
 * CurrentPage.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using BestFrenchNovels.Components.Pages;
using BestFrenchNovels.Services;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;


namespace BestFrenchNovels.Components {
    // Navigation Component
    public class Navigation : ComponentBase
    {
        [Parameter]
        public EventCallback<string> OnPageChange { get; set; }

        [Parameter]
        public string CurrentPage { get; set; } = "home";

        /// <summary>
        /// Each Id is the page id handed to OnPageChange, so it must match what the receiver
        /// expects, such as 'home' for the root route.
        /// </summary>
        protected List<NavItem> NavItems = new()
    {
        new NavItem(
            "home", "Accueil",
            @"<svg width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""
     stroke=""currentColor"" stroke-width=""2""
     stroke-linecap=""round"" stroke-linejoin=""round"">
    <path d=""M3 9l9-7 9 7""/>
    <path d=""M9 22V12h6v10""/>
</svg>"
        ),
        new NavItem(
            "inspotlight", "Vedette",
            @"<svg width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""
     stroke=""currentColor"" stroke-width=""2"">
    <polygon points=""12 2 15 8.5 22 9.3 17 14.1 18.5 21 12 17.5 5.5 21 7 14.1 2 9.3 9 8.5""/>
</svg>"
        ),
        new NavItem(
            "search", "Recherche",
            @"<svg width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""
     stroke=""currentColor"" stroke-width=""2"">
    <path d=""M2 3h7a4 4 0 0 1 4 4v14""/>
    <path d=""M22 3h-7a4 4 0 0 0-4 4v14""/>
</svg>"
        )
    };

    /// <summary>
    /// CurrentPage is set before the callback is awaited, so the new active state does not wait on
    /// the parent passing the value back.
    /// </summary>
    protected async Task ChangePage(string page)
    {
        CurrentPage = page;
        await OnPageChange.InvokeAsync(page);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<AdsterraBanner>(0);
        builder.CloseComponent();
        builder.AddMarkupContent(1, "\n\n");

        builder.OpenElement(2, "nav");
        builder.AddAttribute(3, "class", "bottom-nav");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "nav-container");

        foreach (var item in NavItems)
        {
            // Exact, case-sensitive comparison: CurrentPage 'search' activates only the third
            // button.
            bool isActive = CurrentPage == item.Id;

            // Sequence numbers 6 to 15 repeat for every item, as Blazor expects for markup
            // generated in a loop.
            builder.OpenElement(6, "button");
            // An inactive button gets 'nav-button ' with a trailing space, and an active one gets
            // 'nav-button active'.
            builder.AddAttribute(7, "class", "nav-button " + (isActive ? "active" : ""));
            // The foreach variable is scoped per iteration, so each lambda keeps its own item.Id.
            builder.AddAttribute(8, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangePage(item.Id)));

            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "icon " + (isActive ? "icon-active" : ""));
            // IconSvg is inserted as raw markup without encoding, so it must be well-formed SVG.
            builder.AddContent(11, new MarkupString(item.IconSvg));
            builder.CloseElement();

            builder.AddMarkupContent(12, "\n\n                ");

            builder.OpenElement(13, "span");
            builder.AddAttribute(14, "class", "label");
            builder.AddContent(15, item.Label);
            builder.CloseElement();

            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    protected record NavItem(string Id, string Label, string IconSvg);
    }
}
