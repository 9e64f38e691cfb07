/*
 * Renders single components and checks where their buttons navigate, which script calls they make,
 * and how the PDF components build or withhold their frame. None of these tests fills Server.
 */
using BestFrenchNovels.Components;
using BestFrenchNovels.Components.Layout;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace BestFrenchNovels.Tests;

public class ComponentsTests : BookServerContext
{
    [Fact]
    public void MainLayout_goes_to_inspotlight_and_marks_Vedette_active()
    {
        // Body gets a bare text fragment, so the only buttons present belong to the layout.
        var layout = Render<MainLayout>(parameters => parameters
            .Add(p => p.Body, (RenderFragment)(body => body.AddContent(0, "page"))));

        layout.FindAll(".nav-button")[1].Click();

        Assert.Equal("http://localhost/inspotlight", CurrentUri);
        // The buttons are found again after the click, since the list taken before it holds the
        // markup from before the re-render.
        var buttons = layout.FindAll(".nav-button");
        Assert.Contains("Vedette", buttons[1].TextContent);
        Assert.Contains("active", buttons[1].ClassList);
        Assert.DoesNotContain("active", buttons[0].ClassList);
    }

    [Fact]
    public void SearchBar_goes_to_search()
    {
        Render<SearchBar>().Find("button").Click();

        Assert.Equal("http://localhost/search", CurrentUri);
    }

    [Fact]
    public void AdsterraBanner_loads_the_banner_script()
    {
        Render<AdsterraBanner>();

        JSInterop.VerifyInvoke("loadAdsterraBanner");
    }

    [Fact]
    public void BookCard_Lire_goes_to_the_book()
    {
        Render<BookCard>(parameters => parameters.Add(p => p.BookId, 4)).Find(".read-btn").Click();

        Assert.Equal("http://localhost/lecture/4", CurrentUri);
    }

    [Fact]
    public void PdfJsViewer_Retour_goes_home()
    {
        // Starting from a book's address makes landing on the root prove that a navigation took
        // place.
        Services.GetRequiredService<NavigationManager>().NavigateTo("/lecture/4");

        Render<PdfJsViewer>(parameters => parameters.Add(p => p.PdfUrl, "livre-4.pdf")).Find(".pdf-back-btn").Click();

        Assert.Equal("http://localhost/", CurrentUri);
    }

    [Fact]
    public void PdfReader_escapes_its_file_and_PdfViewer_shows_Aucun_PDF_without_one()
    {
        var reader = Render<PdfReader>(parameters => parameters.Add(p => p.FileUrl, "a b.pdf?x=1&y=2"));
        // The file is escaped as one query value: the space becomes %20, and ?, = and & become
        // %3F, %3D and %26.
        Assert.Equal("pdf-viewer.html?file=a%20b.pdf%3Fx%3D1%26y%3D2", reader.Find("iframe").GetAttribute("src"));

        var viewer = Render<PdfViewer>(parameters => parameters.Add(p => p.PdfUrl, " "));
        Assert.Contains("Aucun PDF", viewer.Markup);
        Assert.Empty(viewer.FindAll("iframe"));
    }
}
