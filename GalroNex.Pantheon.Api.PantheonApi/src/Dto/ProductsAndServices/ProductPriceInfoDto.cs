/*
 * Holds a product's price breakdown, with the unit and the currency as nested objects.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    [Serializable]
    public sealed class ProductPriceInfoDto
    {
        public int? InvoiceFrequency { get; set; }
        /// <summary>
        /// AmountExTax is a decimal while the other amounts are doubles, so combining them needs an
        /// explicit conversion.
        /// </summary>
        public decimal AmountExTax { get; set; }
        public double Tax { get; set; }
        public double TotalPrice { get; set; }
        public double TotalDiscount { get; set; }
        public IdNamePairDto Unit { get; set; }
        public double UnitPrice { get; set; }
        public double UnitDiscount { get; set; }
        public CurrencyDto Currency { get; set; }
    }
}
