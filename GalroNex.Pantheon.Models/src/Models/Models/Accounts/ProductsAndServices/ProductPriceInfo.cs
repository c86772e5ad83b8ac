/*
 * Price breakdown that Product uses for both its full price and its deposit. AmountExTax is a
 * decimal while the tax, total, unit and discount figures are doubles, so arithmetic combining
 * them needs an explicit conversion.
 */
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices
{
    public sealed class ProductPriceInfo
    {
        public int? InvoiceFrequency { get; set; }
        public decimal AmountExTax { get; set; }
        public double Tax { get; set; }
        public double TotalPrice { get; set; }
        public double TotalDiscount { get; set; }
        public IdNamePair Unit { get; set; }
        public double UnitPrice { get; set; }
        public double UnitDiscount { get; set; }
        public Currency Currency { get; set; }
    }
}
