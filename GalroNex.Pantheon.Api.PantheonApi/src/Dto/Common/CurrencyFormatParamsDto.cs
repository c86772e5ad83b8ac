/*
 * Holds number formatting values for a currency, as referenced by CountryDto.CurrencyFormatting.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

public sealed class CurrencyFormatParamsDto
{
    public int CurrencyDecimalDigits { get; set; }

    public string CurrencyDecimalSeparator { get; set; }

    public string CurrencyGroupSeparator { get; set; }

    /// <summary>
    /// This array may be null or empty when the source omits it.
    /// </summary>
    public int[] CurrencyGroupSizes { get; set; }

    public int CurrencyNegativePatternNumber { get; set; }

    public int CurrencyPositivePatternNumber { get; set; }
}
