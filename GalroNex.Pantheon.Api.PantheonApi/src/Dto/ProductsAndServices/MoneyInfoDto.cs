/*
 * Pairs a decimal amount with the currency it is expressed in.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ProductsAndServices
{
    public sealed class MoneyInfoDto
    {
        public decimal Amount { get; set; }
        
        public CurrencyDto Currency { get; set; } = default!;
    }
}
