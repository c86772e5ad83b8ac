/*
 * Holds a title and description as plain text for display.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

public sealed class BusinessContinuityUiContent
{
    public string Title { get; set; }
    public string Description { get; set; }
}
