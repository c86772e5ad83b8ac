/*
 * Breaks a booking price into pre-tax amount, tax, total, discounts and per-unit figures, with
 * currency and country.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Booking
{
    public class PriceDto
    {
        /// <summary>
        /// decimal keeps money values exact in base ten, avoiding binary floating-point rounding.
        /// </summary>
        public decimal AmountExTax { get; set; }

        public decimal Tax { get; set; }
        
        public decimal TotalPrice { get; set; }
        
        public decimal TotalDiscount { get; set; }
        
        public IdNamePairDto Unit { get; set; }
        
        public decimal UnitPrice { get; set; }
        
        public decimal UnitDiscount { get; set; }
        
        public CurrencyDto Currency { get; set; }
        
        public string CountryIsoCode { get; set; }
    }
}
