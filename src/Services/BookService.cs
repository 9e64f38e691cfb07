using BestFrenchNovels.Models;
using System.Net;
using System.Net.Http.Json;

namespace BestFrenchNovels.Services;

/// <summary>
/// Reads the books from the book server; the HttpClient's BaseAddress is EnvironementConfig.BaseApiUrl.
/// </summary>
public class BookService
{
    private readonly HttpClient httpClient;

    public BookService(HttpClient httpClient)
    {
        this.httpClient = httpClient;
    }

    public async Task<List<Book>> GetHomeBooks()
    {
        return await httpClient.GetFromJsonAsync<List<Book>>("books") ?? [];
    }

    public async Task<List<Book>> GetInSpotBooks()
    {
        return await httpClient.GetFromJsonAsync<List<Book>>("books/inspotlight") ?? [];
    }

    /// <summary>
    /// A 404 gives null, which Lecture counts on; any other failure throws.
    /// </summary>
    public async Task<Book?> GetBookById(int id)
    {
        using var response = await httpClient.GetAsync($"books/{id}");
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<Book>();
    }
}
