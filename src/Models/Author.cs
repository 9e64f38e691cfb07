/*
 * An author's display name, carried in each Book as BookAuthor.
 */
namespace BestFrenchNovels.Models;

public class Author
{
    public string Name { get; set; } = string.Empty;
}
