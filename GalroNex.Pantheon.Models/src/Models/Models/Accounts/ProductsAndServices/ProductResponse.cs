/*
 * Account-level product listing with centre info, a retainer flag and products as a plain
 * sequence. TotalCount is nullable, so a response may carry no count at all.
 */
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class ProductResponse
    {
        public string AccountId { get; set; }
        public int? ProductTypeId { get; set; }
        public string ProductType { get; set; }
        public ProductCentreInfo CenterInfo { get; set; }
        public bool HasRetainer { get; set; }
        public IEnumerable<Product> Products { get; set; }
        public int? TotalCount { get; set; }
    }
}
