/*
 * Describes one call-divert target; Newtonsoft serializes the nullable Type as its enum member
 * name, not a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert
{
    public sealed class CallDivertNumberDto
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public TelephonyCallDivertType? Type { get; set; }
        public string CountryIsoCode { get; set; }
        public string TelephoneNumber { get; set; }
    }
}
