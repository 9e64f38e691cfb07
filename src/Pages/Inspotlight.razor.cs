/*
 * Renders the spotlight page as a hand-built Blazor render tree. On initialization it loads the
 * spotlight books from the injected book service into a list. The tree draws a header with a logo,
 * a title and a search bar, then a main area whose content depends on CurrentPage. When
 * CurrentPage is "inspotlight" the main area shows one book card per loaded book; any other value
 * shows a placeholder. Inline CSS is appended last.
 */
using BestFrenchNovels.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System;
using System.Collections.Generic;


namespace BestFrenchNovels.Components.Pages;

[Route("/inspotlight")]
public class Inspotlight : ComponentBase
{
    /// <summary>
    /// Used by both the header logo and the placeholder icon. It is wrapped in MarkupString so
    /// Blazor emits it as raw HTML instead of escaped text.
    /// </summary>
    private const string BookIconSvg =
        "<svg width=\"24\" height=\"24\" viewBox=\"0 0 24 24\" fill=\"none\"\r\n     stroke=\"currentColor\" stroke-width=\"2\">\r\n    <path d=\"M2 3h7a4 4 0 0 1 4 4v14\"/>\r\n    <path d=\"M22 3h-7a4 4 0 0 0-4 4v14\"/>\r\n</svg>";

    private const string SpotlightHeaderMarkup =
        "<section class=\"spotlight-header\"><h2 class=\"spotlight-title\">En Vedette</h2>\r\n                <p class=\"spotlight-subtitle\">\r\n                    Grands classiques de la littérature française\r\n                </p></section>";

    /// <summary>
    /// The class selectors here match the class attributes set in BuildRenderTree, so renaming a
    /// class in one place requires the same change in the other.
    /// </summary>
    private const string PageStyles =
        "<style>\r\n    .app-container {\r\n        min-height: 100vh;\r\n        max-width: 420px;\r\n        margin: auto;\r\n        background: var(--background);\r\n    }\r\n\r\n    .header {\r\n        margin-top: 20px;\r\n        position: sticky;\r\n        top: 20px;\r\n        background: rgba(255,255,255,0.5);\r\n        backdrop-filter: blur(12px);\r\n        padding: 16px;\r\n        border-bottom: 1px solid #e5e7eb;\r\n        z-index: 40;\r\n    }\r\n\r\n    .header-top {\r\n        margin-top: 11px;\r\n        display: flex;\r\n        justify-content: space-between;\r\n        align-items: center;\r\n    }\r\n\r\n    .header-left {\r\n        display: flex;\r\n        gap: 12px;\r\n        align-items: center;\r\n    }\r\n\r\n    .app-name {\r\n        display: flex;\r\n        flex-direction: column;\r\n        justify-content: flex-start;\r\n        align-items: flex-start; /* ✅ important */\r\n    }\r\n\r\n    .logo {\r\n        width: 40px;\r\n        height: 40px;\r\n        border-radius: 16px;\r\n        background: linear-gradient(135deg, #6366f1, #9333ea);\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: center;\r\n        color: white;\r\n    }\r\n\r\n    .search-btn {\r\n        width: 44px;\r\n        height: 44px;\r\n        border-radius: 16px;\r\n        background: transparent;\r\n        border: none;\r\n    }\r\n\r\n    .content {\r\n        padding: 20px;\r\n        padding-bottom: 110px;\r\n    }\r\n\r\n    .spotlight-title {\r\n        font-size: 28px;\r\n        font-weight: 700;\r\n        background: linear-gradient(90deg, #6366f1, #9333ea);\r\n        -webkit-background-clip: text;\r\n        color: transparent;\r\n    }\r\n\r\n    .book-list {\r\n        display: flex;\r\n        flex-direction: column;\r\n        gap: 24px;\r\n        margin-bottom: 50px;\r\n    }\r\n\r\n    .coming-soon {\r\n        text-align: center;\r\n        margin-top: 30%;\r\n    }\r\n\r\n    .coming-icon {\r\n        width: 80px;\r\n        height: 80px;\r\n        background: rgba(240,240,240, 0.9);\r\n        border-radius: 24px;\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: center;\r\n        margin: auto;\r\n    }\r\n</style>";

    /// <summary>
    /// Only the exact value "inspotlight" selects the book list. Any other value, including null,
    /// falls to the placeholder branch.
    /// </summary>
    protected string CurrentPage { get; set; } = "inspotlight";
    /// <summary>
    /// Starts as an empty list because Blazor can render before the awaited load finishes. The
    /// first render then iterates nothing instead of dereferencing null.
    /// </summary>
    protected List<Book> SpotlightBooks = new();
    private readonly Services.BookService bookService;

    public Inspotlight(Services.BookService bookService)
    {
        this.bookService = bookService;
    }
    /// <summary>
    /// While the service call is pending, the component renders with the empty list. It renders
    /// again after the assignment completes. An exception from the service propagates out of
    /// initialization.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        
        SpotlightBooks = await bookService.GetInSpotBooks();
        await base.OnInitializedAsync();

    }
    /// <summary>
    /// Only updates the field. The other branch of the main area appears on the component's next
    /// render.
    /// </summary>
    protected void ChangePage(string page)
    {
        CurrentPage = page;
    }

    /// <summary>
    /// The sequence numbers are literal and fixed per code position so Blazor's diffing can match
    /// frames between renders. Every Open call must be closed in reverse nesting order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "app-container");

        // Header with logo, app name and search bar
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
        builder.AddMarkupContent(11, "\r\n\r\n                ");
        builder.AddMarkupContent(12, "<div class=\"app-name\"><h3 class=\"title\">La crème de la crème</h3></div>");
        builder.CloseElement();
        builder.AddMarkupContent(13, "\r\n\r\n            ");
        // The search bar is rendered with no parameters passed.
        builder.OpenComponent<SearchBar>(14);
        builder.CloseComponent();
        // These two closes end header-top and then header; the header-left div was closed above.
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(15, "\r\n\r\n    \r\n    ");

        // Main content
        builder.OpenElement(16, "main");
        builder.AddAttribute(17, "class", "content");
        if (CurrentPage == "inspotlight")
        {
            builder.AddMarkupContent(18, SpotlightHeaderMarkup);
            builder.OpenElement(19, "section");
            builder.AddAttribute(20, "class", "book-list");
            // Sequence numbers 21 to 27 repeat on every iteration, which is the expected pattern
            // for loops. With no key set, cards are matched to the previous render by position. A
            // reordered list therefore reuses existing cards with new parameter values.
            foreach (var book in SpotlightBooks)
            {
                builder.OpenComponent<BookCard>(21);
                // The null-conditional chains turn a null book, author or category into a null
                // parameter instead of an exception. For example, a book whose BookAuthor is null
                // passes Author as null.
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
            builder.AddMarkupContent(33, "\r\n\r\n                ");
            builder.AddMarkupContent(34, "<h2>Bientôt disponible</h2>\r\n                ");
            builder.AddMarkupContent(35, "<p>Cette section est en construction</p>");
            builder.CloseElement();
        }
        // Closes main and then the app-container div, balancing the opens at the top of the
        // method.
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(36, "\r\n\r\n\r\n\r\n");
        // The style block is emitted after the container as a sibling element rather than inside
        // it.
        builder.AddMarkupContent(37, PageStyles);
    }
}
