/*
 * Preference settings use the values 1 to 4, so 0 names none of them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Preferences;

public enum PreferenceSettingTypeDto
{
    Language = 1,
    DistanceUnits = 2,
    TeamAccessibility = 3,
    ExternalDocumentsUrl = 4
}
