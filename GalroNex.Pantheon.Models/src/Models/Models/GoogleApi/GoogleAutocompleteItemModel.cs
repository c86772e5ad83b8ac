/*
 * Holds one autocomplete suggestion; attributes map the snake_case JSON keys, while unattributed
 * properties bind by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleAutocompleteItemModel
    {
        /// <summary>
        /// With no attribute, Json.NET matches the JSON key to this property name without regard to
        /// case when reading.
        /// </summary>
        public string Description { get; set; }

        public string Id { get; set; }

        [JsonProperty("matched_substrings")]
        public List<GoogleSubstringModel> MatchedSubstrings { get; set; }

        /// <summary>
        /// https://developers.google.com/places/web-service/autocomplete#place_ids
        /// </summary>
        [JsonProperty("place_id")]
        public string PlaceId { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// The type is the class nested inside GoogleStructuredFormattingModel, not that outer
        /// class.
        /// </summary>
        [JsonProperty("structured_formatting")]
        public GoogleStructuredFormattingModel.StructuredFormatting StructuredFormatting { get; set; }

        public List<GoogleTermModel> Terms { get; set; }

        public string[] Types { get; set; }
    }
}
