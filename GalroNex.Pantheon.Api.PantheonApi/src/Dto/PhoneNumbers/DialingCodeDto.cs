/*
 * Describes a country's dialing code with its name, two ISO country codes and a PhoneSample
 * string.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers
{
    public sealed class DialingCodeDto
    {
        public string DialingCode { get; set; }

        /// <summary>
        /// JsonProperty fixes the JSON names to countryIsoCode2 and countryIsoCode3, independent of
        /// the C# property names.
        /// </summary>
        [JsonProperty("countryIsoCode2")]
        public string CountryIsoCodeTwoLetters { get; set; }

        [JsonProperty("countryIsoCode3")]
        public string CountryIsoCodeThreeLetters { get; set; }

        public string CountryName { get; set; }

        public string PhoneSample { get; set; }
    }
}
