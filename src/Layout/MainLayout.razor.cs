/*
 * Lays out every routed page with the bottom navigation below it, and turns the navigation's page
 * ids into routes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace BestFrenchNovels.Components.Layout
{
    public class MainLayout : LayoutComponentBase
    {
		[Inject] private NavigationManager NavigationManager { get; set; }

		/// <summary>
		/// Changes only in ChangePage. It is passed down so that the matching nav button shows as
		/// active.
		/// </summary>
		private string CurrentPage { get; set; } = "home";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Body);
            builder.AddMarkupContent(1, "\n\n\n");

            builder.OpenComponent<Navigation>(2);
            builder.AddComponentParameter(3, "CurrentPage", CurrentPage);
            builder.AddComponentParameter(4, "OnPageChange", EventCallback.Factory.Create<string>(this, ChangePage));
            builder.CloseComponent();
        }

        protected void ChangePage(string page)
        {
            CurrentPage = page;

            // Maps ids to paths: 'home' goes to '/', and 'search' becomes '/search'.
            string route = page == "home" ? "/" : "/" + page;

            // In-app navigation that adds a new history entry and does not reload the page.
            NavigationManager.NavigateTo(
                route,
                forceLoad: false,
                replace: false
            );
        }
    }

}
