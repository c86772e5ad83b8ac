/*
 * Holds a country lookup result with an id, three-letter ISO code, ISO number and state name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

using Newtonsoft.Json;
public sealed class CountryFromIpDto
{
    public string Id { get; set; }

    /// <summary>
    /// Fixed JSON name "countryIsoCodeThreeLetter" differs from the property name.
    /// </summary>
    [JsonProperty("countryIsoCodeThreeLetter")]
    public string IsoCodeThreeLetter { get; set; }

    public string CountryIsoNumber { get; set; }

    public string StateName { get; set; }
}
