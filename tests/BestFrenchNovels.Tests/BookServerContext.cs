/*
 * Base context for the page and component tests: services come from the app's own registration,
 * but each HttpClient's primary handler is swapped for ServerHandler, so requests stay in process
 * and are answered from the Server dictionary. Tests fill Server before rendering, then check
 * markup or CurrentUri.
 */
using System.Net;
using System.Net.Http.Json;
using BestFrenchNovels.Models;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace BestFrenchNovels.Tests;

/// <summary>
/// A bUnit context with the services as MauiProgram registers them; the book server's answers come
/// from Server, keyed by the request's path, and any other path is a 404.
/// </summary>
public abstract class BookServerContext : BunitContext
{
    protected readonly Dictionary<string, object> Server = new();

    protected BookServerContext()
    {
        MauiProgram.RegisterServices(Services);
        // This touches only the handler, so the BookService client keeps its BaseAddress; a call
        // for books/7 reaches ServerHandler with AbsolutePath /api/books/7.
        Services.ConfigureHttpClientDefaults(client =>
            client.ConfigurePrimaryHttpMessageHandler(() => new ServerHandler(Server)));
        // Loose mode lets script calls that no test set up return defaults instead of throwing.
        JSInterop.Mode = JSRuntimeMode.Loose;
    }

    protected string CurrentUri => Services.GetRequiredService<NavigationManager>().Uri;

    protected static Book NewBook(int id, string title, string author, string genre) => new()
    {
        Id = id,
        Title = title,
        Description = "Un roman de " + author,
        BookPictureLink = $"http://localhost:5180/covers/{id}.svg",
        BookLink = $"livre-{id}.pdf",
        BookAuthor = new Author { Name = author },
        Category = new Category { Titled = genre },
    };

    private sealed class ServerHandler(Dictionary<string, object> server) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(server.TryGetValue(request.RequestUri!.AbsolutePath, out var body)
                ? new HttpResponseMessage(HttpStatusCode.OK) { Content = JsonContent.Create(body) }
                : new HttpResponseMessage(HttpStatusCode.NotFound));
    }
}
