/*
 * Holds one named part of a geocoded address; Newtonsoft.Json maps the snake_case JSON keys onto
 * these properties.
 */
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleAddressComponentModel
    {
        [JsonProperty("long_name")]
        public string LongName { get; set; }

        [JsonProperty("short_name")]
        public string ShortName { get; set; }

        [JsonProperty("types")]
        public string[] Types { get; set; }
    }
}
