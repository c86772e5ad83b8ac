/*
 * Price payload pairing an optional amount with a currency and a country code.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

using JetBrains.Annotations;

public class BasePriceDto
{
    /// <summary>
    /// A null amount is distinct from a zero price.
    /// </summary>
    [CanBeNull]
    public decimal? Amount { get; set; }

    public CurrencyDto Currency { get; set; }

    public string CountryIsoCode { get; set; }
}
