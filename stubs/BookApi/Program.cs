// Stand-in for the book server, which cannot be had here: a minimal API over books.json, with the
// PDFs under docs/ and the covers under covers/, open to any origin (pdf.js fetches the PDFs from
// the app's page).
using System.Text.Json.Nodes;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin()));

var app = builder.Build();
app.UseCors();
foreach (var folder in new[] { "docs", "covers" })
{
    app.UseStaticFiles(new StaticFileOptions
    {
        FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, folder)),
        RequestPath = "/" + folder,
    });
}

var books = JsonNode.Parse(File.ReadAllText(Path.Combine(app.Environment.ContentRootPath, "books.json")))!.AsArray();

app.MapGet("/api/books", () => books);
app.MapGet("/api/books/inspotlight", () => books.Where(book => (bool)book!["inSpotlight"]!));
app.MapGet("/api/books/{id:int}", (int id) =>
    books.FirstOrDefault(book => (int)book!["id"]! == id) is { } book ? Results.Ok(book) : Results.NotFound());

app.Run();
