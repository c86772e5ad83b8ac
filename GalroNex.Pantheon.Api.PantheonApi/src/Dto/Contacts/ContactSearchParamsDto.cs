/*
 * Same snake_case contact search filters as the class of this name in the Dto namespace, but
 * without a page number; the nullable flags keep a third, unset state.
 */
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

public class ContactSearchParamsDto
{
    [JsonProperty("contact_name")]
    public string ContactName { get; set; }
    [JsonProperty("account_id")]
    public string AccountId { get; set; }
    [JsonProperty("is_admin")]
    public bool? IsAdmin { get; set; }
    [JsonProperty("has_memberships")] 
    public bool? HasMemberships { get; set; }
    [JsonProperty("has_network_devices")] 
    public bool? HasNetworkDevices { get; set; }
    [JsonProperty("home_centres_numbers")] 
    public int[] HomeCentresNumbers { get; set; } = [];
    [JsonProperty("roles")] 
    public int[] Roles { get; set; } = [];
}
