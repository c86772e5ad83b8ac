/*
 * Preference kinds numbered from 1; LocaleId and ProductCulture have the value of Language,
 * DistanceUnit equals DistanceUnits, and ViewTeam equals TeamAccessibility.
 */
namespace GalroNex.Pantheon.Models.Models.Preferences
{
    public enum PreferenceSettingType
    {
        Language = 1,
        DistanceUnits,
        TeamAccessibility,
        ExternalDocumentsUrl,
        LocaleId = Language,
        DistanceUnit = DistanceUnits,
        ViewTeam = TeamAccessibility,
        ProductCulture = Language
    }
}
