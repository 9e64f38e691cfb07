namespace BestFrenchNovels.Models;

/// <summary>
/// A book as the book server sends it; BookLink is the PDF's name under EnvironementConfig.BaseBookDoc.
/// </summary>
public class Book
{
    public int Id { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string BookPictureLink { get; set; } = string.Empty;
    public string BookLink { get; set; } = string.Empty;
    public Author BookAuthor { get; set; } = new();
    public Category Category { get; set; } = new();
}
