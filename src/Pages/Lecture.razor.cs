/*
 * Loads one book chosen by the route's BookId, builds its document link by prefixing a configured
 * base path, and shows an interstitial on the page's first render.
 */
using BestFrenchNovels.Config;
using BestFrenchNovels.Models;
using BestFrenchNovels.Services;
using Microsoft.AspNetCore.Components;
using System;

namespace BestFrenchNovels.Components.Pages;

[Route("/lecture/{BookId}")]
public partial class Lecture: ComponentBase
{
    [Parameter]
    public string BookId { get; set; } = string.Empty;

    [Parameter]
    public Book? Book { get; set; } = new Book();

    private string BookLink { get; set; } = string.Empty;

    [Inject] private BookService BookService { get; set; } = null!;

    private AdsterraInterstitial Interstitial { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        // int.Parse throws on a non-numeric route segment; the fetched book replaces the default
        // instance the parameter starts with.
        Book = await BookService.GetBookById(int.Parse(BookId));
        // If no book comes back, the null-conditional yields null and the link is just the base
        // path.
        BookLink = EnvironementConfig.BaseBookDoc + Book?.BookLink;
        Console.WriteLine(BookLink);
    }

    /// <summary>
    /// The interstitial shows over the book once, as it opens.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Only the first render shows the interstitial, so later re-renders of the page don't
        // trigger it again.
        if (firstRender)
        {
            await Interstitial.Show();
        }
    }

}
