/*
 * Top-level reverse geocoding reply: a status, a list of results and an optional plus code, each
 * bound by an explicit JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleReverseGeocodingResponse
    {
        [JsonProperty("plus_code")]
        public GooglePlusCodeModel PlusCode { get; set; }

        [JsonProperty("results")]
        public List<GoogleReverseGeocodingResultModel> Results { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
