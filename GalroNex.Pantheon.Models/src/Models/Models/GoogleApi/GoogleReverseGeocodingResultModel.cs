/*
 * One reverse geocoding result: address parts, formatted address, geometry, place id, types and a
 * plus code, which is left out of serialized JSON when it is null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleReverseGeocodingResultModel
    {
        [JsonProperty("address_components")]
        public List<GoogleAddressComponentModel> AddressComponents { get; set; }

        [JsonProperty("formatted_address")]
        public string FormattedAddress { get; set; }

        /// <summary>
        /// Geometry and Types lack attributes and bind through case-insensitive name matching.
        /// </summary>
        public GoogleGeometryModel Geometry { get; set; }

        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        public string[] Types { get; set; }

        /// <summary>
        /// https://developers.google.com/places/place-id
        /// </summary>
        /// <value>The plus code.</value>
        [JsonProperty("plus_code", NullValueHandling = NullValueHandling.Ignore)]
        public GooglePlusCodeModel PlusCode { get; set; }
    }
}
