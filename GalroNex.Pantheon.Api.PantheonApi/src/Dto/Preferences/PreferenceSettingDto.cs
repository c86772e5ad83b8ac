/*
 * Holds one preference value as a string, with the profile, contact and account identifiers it
 * belongs to.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences
{
    public sealed class PreferenceSettingDto
    {
        public int Id { get; set; }
        public string ProfileId { get; set; }
        public string ContactId { get; set; }
        /// <summary>
        /// This converter makes Json.NET write and read the enum by member name rather than by
        /// number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PreferenceSettingTypeDto PreferenceSettingType { get; set; }
        public string Value { get; set; }
        public string AccountId { get; set; }
    }
}
