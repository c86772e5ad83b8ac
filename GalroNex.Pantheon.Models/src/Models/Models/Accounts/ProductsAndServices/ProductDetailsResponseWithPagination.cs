/*
 * Account-level product listing whose Products come as a PagedList, the paged counterpart of
 * ProductResponse's plain sequence with its separate TotalCount.
 */
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public class ProductDetailsResponseWithPagination
    {
        public string AccountId { get; set; }
        public int? ProductTypeId { get; set; }
        public string ProductType { get; set; }
        public ProductCentreInfo CenterInfo { get; set; }
        public bool HasRetainer { get; set; }
        public PagedList<Product> Products { get; set; }
    }
}
