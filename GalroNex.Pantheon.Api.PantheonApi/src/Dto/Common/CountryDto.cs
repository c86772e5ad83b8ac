/*
 * Carries a country's ISO codes, name, dialing code, option flags, currency id and currency
 * formatting settings as one serializable shape.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

using Newtonsoft.Json;
public sealed class CountryDto
{

    public string IsoCodeTwoLetter { get; set; }

    public string IsoCodeThreeLetter { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Newtonsoft reads and writes this under the fixed JSON name "dialingCode", so renaming the
    /// property keeps the wire name.
    /// </summary>
    [JsonProperty("dialingCode")]
    public string DialCode { get; set; }

    public CountryOptionsDto Options { get; set; }

    public string CurrencyId { get; set; }

    public CurrencyFormatParamsDto CurrencyFormatting { get; set; }
}
