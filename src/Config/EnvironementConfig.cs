namespace BestFrenchNovels.Config;

/// <summary>
/// Addresses of the book server: its API, and the folder its PDFs are served from.
/// </summary>
public static class EnvironementConfig
{
    public const string BaseApiUrl = "http://localhost:5180/api/";

    public const string BaseBookDoc = "http://localhost:5180/docs/";
}
