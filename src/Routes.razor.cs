/*
 * Sets up routing: the Router finds routable components in the MauiProgram assembly and renders
 * the NotFound page for unmatched paths. Matched pages are wrapped in MainLayout unless a page
 * names its own layout.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace BestFrenchNovels.Components
{
    public class Routes : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddComponentParameter(1, "AppAssembly", typeof(MauiProgram).Assembly);
            builder.AddComponentParameter(2, "NotFoundPage", typeof(BestFrenchNovels.Components.Pages.NotFound));
            // A curried fragment: the outer lambda takes the matched RouteData, and the inner one
            // writes into the builder named found.
            builder.AddAttribute(3, "Found", (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(4);
                found.AddComponentParameter(5, "RouteData", routeData);
                found.AddComponentParameter(6, "DefaultLayout", typeof(BestFrenchNovels.Components.Layout.MainLayout));
                found.CloseComponent();

                found.AddMarkupContent(7, "\n        ");

                // After each navigation, moves focus to the first h1 on the page, if there is one.
                found.OpenComponent<FocusOnNavigate>(8);
                found.AddComponentParameter(9, "RouteData", routeData);
                found.AddComponentParameter(10, "Selector", "h1");
                found.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
