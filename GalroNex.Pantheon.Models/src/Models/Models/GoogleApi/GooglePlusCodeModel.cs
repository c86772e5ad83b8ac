/*
 * Holds a place's plus code in both its JSON forms; reverse geocoding uses it at response level
 * and on each result.
 */
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    /// <summary>
    /// https://developers.google.com/places/web-service/details#PlusCodes
    /// </summary>
    public sealed class GooglePlusCodeModel
    {
        [JsonProperty("compound_code")]
        public string CompoundCode { get; set; }

        [JsonProperty("global_code")]
        public string GlobalCode { get; set; }
    }
}
