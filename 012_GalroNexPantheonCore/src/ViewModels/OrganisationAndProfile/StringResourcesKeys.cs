namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Keys used by MyProfilePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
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
            public const string LabelDistanceUnit = nameof(LabelDistanceUnit);
        }
        internal static class SettingsPage
        {
            public const string LabelPrivacyPolicy = nameof(LabelPrivacyPolicy);
        }
    }
}
