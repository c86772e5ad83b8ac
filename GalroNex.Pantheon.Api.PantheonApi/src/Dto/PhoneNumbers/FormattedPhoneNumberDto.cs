/*
 * Formatting result: FormattedNumber, an IsValid flag, and CountryIsoCode serialized as
 * countryIsoCode2.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers
{
    public sealed class FormattedPhoneNumberDto
    {
        [JsonProperty("countryIsoCode2")]
        public string CountryIsoCode { get; set; }

        public string FormattedNumber { get; set; }

        public bool IsValid { get; set; }
    }
}
