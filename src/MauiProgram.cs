using BestFrenchNovels.Config;
using BestFrenchNovels.Services;
using Microsoft.Extensions.DependencyInjection;

namespace BestFrenchNovels;

/// <summary>
/// The app's start: the webview that shows Routes calls RegisterServices before it creates a page.
/// </summary>
public static class MauiProgram
{
    /// <summary>
    /// BookService is a typed client, so each page gets it with an HttpClient aimed at the book server.
    /// </summary>
    public static IServiceCollection RegisterServices(IServiceCollection services)
    {
        services.AddHttpClient<BookService>(client => client.BaseAddress = new Uri(EnvironementConfig.BaseApiUrl));
        return services;
    }
}
