/*
 * Maps contact search filters and a page number to snake_case JSON names through Newtonsoft.Json
 * property attributes.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto
{
    public class ContactSearchParamsDto
    {
        [JsonProperty("contact_name")]
        public string ContactName { get; set; }
        [JsonProperty("account_id")]
        public string AccountId { get; set; }
        /// <summary>
        /// The three flags are nullable, so each can hold true, false or no value at all.
        /// </summary>
        [JsonProperty("is_admin")]
        public bool? IsAdmin { get; set; }
        [JsonProperty("has_memberships")]
        public bool? HasMemberships { get; set; }
        [JsonProperty("has_network_devices")]
        public bool? HasNetworkDevices { get; set; }
        [JsonProperty("page")]
        public int Page { get; set; }
        /// <summary>
        /// Both arrays start empty rather than null when the JSON omits their keys.
        /// </summary>
        [JsonProperty("home_centres_numbers")]
        public int[] HomeCentresNumbers { get; set; } = [];
        [JsonProperty("roles")]
        public int[] Roles { get; set; } = [];
    }
}
