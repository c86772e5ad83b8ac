/*
 * Holds one preference value typed by PreferenceSettingType, with its profile, contact and account
 * identifiers; Value stays a string whatever the type.
 */
namespace GalroNex.Pantheon.Models.Models.Preferences
{
    public sealed class PreferenceSetting
    {
        public int Id { get; set; }
        public string ProfileId { get; set; }
        public string ContactId { get; set; }
        public PreferenceSettingType PreferenceSettingType { get; set; }
        public string Value { get; set; }
        public string AccountId { get; set; }
    }
}
