/*
 * Renders whole pages against the in-memory server: each test stores, under a path, the object
 * that path should answer with, renders a page or the Routes router, and waits for the
 * asynchronous load before checking cards, text, the current address or script calls. Any path
 * left out of Server answers 404.
 */
using BestFrenchNovels.Components;
using BestFrenchNovels.Components.Pages;
using BestFrenchNovels.Config;
using BestFrenchNovels.Services;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace BestFrenchNovels.Tests;

public class PagesTests : BookServerContext
{
    [Fact]
    public void Home_shows_one_card_per_book_of_the_server()
    {
        // Only /api/books is filled, so Home must ask for exactly that path to get any cards.
        Server["/api/books"] = new[]
        {
            NewBook(1, "Madame Bovary", "Gustave Flaubert", "Réalisme"),
            NewBook(2, "Germinal", "Émile Zola", "Naturalisme"),
        };

        var home = Render<Home>();

        // WaitForAssertion retries on each render, since the books arrive after the first one.
        home.WaitForAssertion(() => Assert.Equal(2, home.FindAll(".book-card").Count));
        Assert.Contains("Germinal", home.Markup);
        Assert.Contains("Émile Zola", home.Markup);
    }

    [Fact]
    public async Task GetBookById_gives_null_when_the_server_answers_404()
    {
        Server["/api/books/1"] = NewBook(1, "Madame Bovary", "Gustave Flaubert", "Réalisme");
        var bookService = Services.GetRequiredService<BookService>();

        Assert.Equal("Madame Bovary", (await bookService.GetBookById(1))?.Title);
        // Id 7 has no entry, so the handler answers 404 and GetBookById returns null instead of
        // throwing.
        Assert.Null(await bookService.GetBookById(7));
    }

    [Fact]
    public void Inspotlight_lists_the_books_of_the_spotlight()
    {
        Server["/api/books/inspotlight"] = new[] { NewBook(3, "Le Comte de Monte-Cristo", "Alexandre Dumas", "Aventures") };

        var inspotlight = Render<Inspotlight>();

        inspotlight.WaitForAssertion(() => Assert.Single(inspotlight.FindAll(".book-card")));
        Assert.Contains("Le Comte de Monte-Cristo", inspotlight.Markup);
    }

    /// <summary>
    /// BOVARY matches a title in another case, zola an author and Réalisme a genre; Proust matches
    /// nothing and gives the no-result text, and a blank query gives the opening prompt with no
    /// cards.
    /// </summary>
    [Theory]
    [InlineData("BOVARY", "Madame Bovary", 1)]
    [InlineData("zola", "Germinal", 1)]
    [InlineData("Réalisme", "Madame Bovary", 1)]
    [InlineData("Proust", "Bientôt disponible", 0)]
    [InlineData("   ", "Trouvez votre perle", 0)]
    public void Search_matches_title_author_or_genre_ignoring_case(string query, string expected, int cards)
    {
        Server["/api/books"] = new[]
        {
            NewBook(1, "Madame Bovary", "Gustave Flaubert", "Réalisme"),
            NewBook(2, "Germinal", "Émile Zola", "Naturalisme"),
        };
        var search = Render<Search>();

        search.Find("input").Input(query);
        search.Find(".searchBar button").Click();

        search.WaitForAssertion(() => Assert.Contains(expected, search.Markup));
        Assert.Equal(cards, search.FindAll(".book-card").Count);
    }

    [Fact]
    public void Routes_shows_NotFound_for_an_unknown_address()
    {
        // No route matches this address, so Routes is expected to show its not-found content.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/nowhere");

        var routes = Render<Routes>();

        Assert.Contains("Page introuvable", routes.Markup);
    }

    [Fact]
    public void Lecture_frames_the_book_and_shows_the_interstitial_until_closed()
    {
        Server["/api/books/2"] = NewBook(2, "Germinal", "Émile Zola", "Naturalisme");
        Services.GetRequiredService<NavigationManager>().NavigateTo("/lecture/2");

        var routes = Render<Routes>();

        // The frame's file is the full PDF address, BaseBookDoc followed by BookLink, escaped as
        // one value.
        routes.WaitForAssertion(() => Assert.Equal(
            "pdf-viewer.html?file=" + Uri.EscapeDataString(EnvironementConfig.BaseBookDoc + "livre-2.pdf"),
            routes.Find("iframe").GetAttribute("src")));
        // Show waits 50 ms before its script call, and no render follows it.
        Assert.True(SpinWait.SpinUntil(() => JSInterop.Invocations["showAdsterraInterstitial"].Count == 1, 2000));

        // Closing should remove the overlay and make the hide script call.
        routes.Find(".close-btn").Click();

        routes.WaitForAssertion(() => Assert.Empty(routes.FindAll(".interstitial-overlay")));
        JSInterop.VerifyInvoke("hideAdsterraInterstitial");
    }
}
