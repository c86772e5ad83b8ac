namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Keys used by MyProfilePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key;
    /// LabelDistanceUnit is the settings page's distance unit key, formatted with the unit.
    /// </summary>
    internal static class StringResourcesKeys
    {
        internal static class App
        {
            public const string TextVersion = nameof(TextVersion);
        }
        internal static class MyProfilePage
        {
            public const string DescriptionEnabledCard = nameof(DescriptionEnabledCard);
            public const string LabelDistanceUnit = "ORGANISATION_AND_PROFILE.SETTINGS_AND_PREFERENCES_PAGE.DISTANCE_UNIT_{0}";
        }
        internal static class SettingsPage
        {
            public const string LabelPrivacyPolicy = nameof(LabelPrivacyPolicy);
        }
    }
}
