using BestFrenchNovels.Components.Pages;
using BestFrenchNovels.Services;
using Bunit;
using Microsoft.Extensions.DependencyInjection;

namespace BestFrenchNovels.Tests;

public class PagesTests : BookServerContext
{
    [Fact]
    public void Home_shows_one_card_per_book_of_the_server()
    {
        Server["/api/books"] = new[]
        {
            NewBook(1, "Madame Bovary", "Gustave Flaubert", "Réalisme"),
            NewBook(2, "Germinal", "Émile Zola", "Naturalisme"),
        };

        var home = Render<Home>();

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
        Assert.Null(await bookService.GetBookById(7));
    }
}
