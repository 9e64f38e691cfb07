/*
 * Renders the home page at the root route: a sticky header with logo, title and search button,
 * then the home books as book cards, then the page's style block. The books come from the injected
 * book service once, during initialization. Until that call completes the list is empty, so the
 * first render shows no cards, and the page renders again when the books arrive. A coming-soon
 * section replaces the list when CurrentPage isn't 'home'.
 */
using BestFrenchNovels.Models;
using BestFrenchNovels.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace BestFrenchNovels.Components.Pages
{
    [Route("/")]
    public class Home : ComponentBase
    {
        /// <summary>
        /// Shared by the header logo and the coming-soon icon; MarkupString inserts it as raw
        /// markup.
        /// </summary>
        private const string BookIconSvg = @"<svg width=""24"" height=""24"" viewBox=""0 0 24 24"" fill=""none""
     stroke=""currentColor"" stroke-width=""2"">
    <path d=""M2 3h7a4 4 0 0 1 4 4v14""/>
    <path d=""M22 3h-7a4 4 0 0 0-4 4v14""/>
</svg>";

        private readonly BookService _bookService;

        /// <summary>
        /// The service arrives through constructor injection rather than an [Inject] property.
        /// </summary>
        public Home(BookService bookService)
        {
            _bookService = bookService;
        }

        protected override async Task OnInitializedAsync()
        {
            // Replaces the empty list as a whole, and the next render draws the cards from the new
            // list.
            HomeBooks = await _bookService.GetHomeBooks();
        }

        /// <summary>
        /// Nothing in this class assigns it after initialization, so as shown the home branch is
        /// the one that renders.
        /// </summary>
        protected string CurrentPage { get; set; } = "home";

        /// <summary>
        /// Starts empty rather than null, so the foreach in BuildRenderTree works before the books
        /// load.
        /// </summary>
        protected List<Book> HomeBooks = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "app-container");

            builder.OpenElement(2, "header");
            builder.AddAttribute(3, "class", "header");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "header-top");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "header-left");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "logo");
            builder.AddContent(10, new MarkupString(BookIconSvg));
            builder.CloseElement();
            builder.AddMarkupContent(11, "\n\n                ");
            builder.AddMarkupContent(12, "<div class=\"app-name\"><h3 class=\"title\">La crème de la crème</h3></div>");
            builder.CloseElement();
            builder.AddMarkupContent(13, "\n\n            ");
            // The search button component; its 'search-btn' class is styled by this page's style
            // block.
            builder.OpenComponent<SearchBar>(14);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(15, "\n\n    \n    ");

            builder.OpenElement(16, "main");
            builder.AddAttribute(17, "class", "content");

            // Only the id 'home' shows the list; any other value shows the coming-soon section.
            if (CurrentPage == "home")
            {
                builder.AddMarkupContent(18, @"<section class=""spotlight-header""><h2 class=""spotlight-title"">
                    Accueil
                </h2>
                <p class=""spotlight-subtitle"">
                    Grands classiques de la littérature française
                </p></section>");

                builder.OpenElement(19, "section");
                builder.AddAttribute(20, "class", "book-list");
                // Sequence numbers 21 to 27 repeat for each book. Because no key is set, cards are
                // matched by position, not by BookId.
                foreach (var book in HomeBooks)
                {
                    builder.OpenComponent<BookCard>(21);
                    // The null-conditional chain passes null for a missing book, author or
                    // category instead of throwing. For example, a book without a category gives a
                    // card with a null Genre.
                    builder.AddComponentParameter(22, "BookId", book?.Id);
                    builder.AddComponentParameter(23, "Title", book?.Title);
                    builder.AddComponentParameter(24, "Author", book?.BookAuthor?.Name);
                    builder.AddComponentParameter(25, "Genre", book?.Category?.Titled);
                    builder.AddComponentParameter(26, "Description", book?.Description);
                    builder.AddComponentParameter(27, "ImageUrl", book?.BookPictureLink);
                    builder.CloseComponent();
                }
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(28, "section");
                builder.AddAttribute(29, "class", "coming-soon");
                builder.OpenElement(30, "div");
                builder.AddAttribute(31, "class", "coming-icon");
                builder.AddContent(32, new MarkupString(BookIconSvg));
                builder.CloseElement();
                builder.AddMarkupContent(33, "\n\n                ");
                builder.AddMarkupContent(34, "<h2>Bientôt disponible</h2>\n                ");
                builder.AddMarkupContent(35, "<p>Cette section est en construction</p>");
                builder.CloseElement();
            }

            // Closes main, then the app container.
            builder.CloseElement();
            builder.CloseElement();

            builder.AddMarkupContent(36, "\n\n\n\n");
            // Emitted on every render. Its .search-btn rule styles the SearchBar button, which has
            // no styles of its own.
            builder.AddMarkupContent(37, @"<style>
    .app-container {
        min-height: 100vh;
        max-width: 420px;
        margin: auto;
        background: var(--background);
    }

    .header {
        margin-top: 20px;
        position: sticky;
        top: 20px;
        background: rgba(255,255,255,0.5);
        backdrop-filter: blur(12px);
        padding: 16px;
        border-bottom: 1px solid #e5e7eb;
        z-index: 40;
    }

    .header-top {
        margin-top: 11px;
        display: flex;
        justify-content: space-between;
        align-items: center;
    }

    .header-left {
        display: flex;
        gap: 12px;
        align-items: center;
    }

    .app-name {
        display: flex;
        flex-direction: column;
        justify-content:flex-start;
        align-items: flex-start; /* ✅ important */
    }

    .logo {
        width: 40px;
        height: 40px;
        border-radius: 16px;
        background: linear-gradient(135deg, #6366f1, #9333ea);
        display: flex;
        align-items: center;
        justify-content: center;
        color: white;
    }

    .search-btn {
        width: 44px;
        height: 44px;
        border-radius: 16px;
        background: transparent;
        border: none;
    }

    .content {
        padding: 20px;
        padding-bottom: 110px;
    }

    .spotlight-title {
        font-size: 28px;
        font-weight: 700;
        background: linear-gradient(90deg, #6366f1, #9333ea);
        -webkit-background-clip: text;
        color: transparent;
    }

    .book-list {
        display: flex;
        flex-direction: column;
        gap: 24px;
		margin-bottom: 50px;
    }

    .coming-soon {
        text-align: center;
        margin-top: 30%;
    }

    .coming-icon {
        width: 80px;
        height: 80px;
        background: rgba(240,240,240, 0.9);
        border-radius: 24px;
        display: flex;
        align-items: center;
        justify-content: center;
        margin: auto;
    }
</style>");
        }
    }
}
