/*
 * Searches the books returned by the home listing with a case-insensitive substring match of the
 * query against title, author name or category title. A blank or whitespace query empties the
 * results instead.
 */
using BestFrenchNovels.Models;
using BestFrenchNovels.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.Net.Http;
using System.Net.Http.Json;
using System.Numerics;
using System.Text.Json;

namespace BestFrenchNovels.Components.Pages;

[Route("/search")]
public partial class Search : ComponentBase
{
    private string SearchQuery { get; set; } = string.Empty;
    private List<Book> SearchResults { get; set; } = [];

    private readonly BookService bookService;

    public Search(BookService bookService)
    {
        this.bookService = bookService;
    }

    protected async Task PerformSearch()
    {
        if (!string.IsNullOrWhiteSpace(SearchQuery))
        {
            // Each search fetches the whole home list again and filters it in memory.
            var books = await bookService.GetHomeBooks();
            // FindAll builds a new list; for example, the query "hugo" matches a book whose author
            // name is "Victor Hugo".
            SearchResults = books.FindAll(b => 
                b.Title.Contains(SearchQuery, StringComparison.OrdinalIgnoreCase) ||
                b.BookAuthor.Name.Contains(SearchQuery, StringComparison.OrdinalIgnoreCase) ||
                b.Category.Titled.Contains(SearchQuery, StringComparison.OrdinalIgnoreCase));
        }
        else
        {
            // Clear empties the existing list in place rather than replacing it.
            SearchResults.Clear();
        }
    }
}
