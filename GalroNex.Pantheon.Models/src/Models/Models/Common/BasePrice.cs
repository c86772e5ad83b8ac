/*
 * Holds an optional decimal amount together with its currency and a country ISO code.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class BasePrice
    {
        public decimal? Amount { get; set; }

        public Currency Currency { get; set; }

        public string CountryIsoCode { get; set; }
    }
}
