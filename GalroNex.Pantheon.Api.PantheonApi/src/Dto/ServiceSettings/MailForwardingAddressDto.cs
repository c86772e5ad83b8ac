/*
 * Holds a postal address for mail forwarding, with up to three street lines, a city, a region, a
 * postal code and a country ISO code.
 */
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

public sealed class MailForwardingAddressDto
{
    /// <summary>
    /// AddressType is serialized as its enum member name rather than as a number.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    public AddressTypeDto AddressType { get; set; }

    public string? CountryISOCode { get; set; }
    public string? Street1 { get; set; }
    public string? Street2 { get; set; }
    public string? Street3 { get; set; }
    public string? City { get; set; }
    public string? StateOrProvince { get; set; }
    public string? ZipCode { get; set; }
}
