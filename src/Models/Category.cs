/*
 * A book's genre, carried in each Book; Titled holds the genre text.
 */
namespace BestFrenchNovels.Models;

public class Category
{
    public string Titled { get; set; } = string.Empty;
}
