/*
 * Describes one category entry tied to a centre, with its item type, product type, a general count
 * and a separate count of terminable products.
 */
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

public sealed class CategoryItem
{
    public CategoryItemType CategoryItemType { get; set; }
    public int Count { get; set; }
    public string Name { get; set; }
    public int CategoryId { get; set; }
    public int CentreNumber { get; set; }
    public string CentreName { get; set; }
    public ProductType ProductType { get; set; }
    public int TerminableProductsCount { get; set; }
}
