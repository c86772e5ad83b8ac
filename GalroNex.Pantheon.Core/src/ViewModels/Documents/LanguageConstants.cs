namespace GalroNex.Pantheon.Core.ViewModels.Documents
{
    /// <summary>
    /// Keys used by DocumentsSettingsPopupPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LanguageConstants
    {
        internal static class Common
        {
            internal static class LeaveConfirmationPopup
            {
                public const string NAVIGATION_MESSAGE = "Message";
            }
        }
        internal static class Preferences
        {
            public const string DOCUMENT_WEBSITE = "ExternalDocumentsUrlPreference";
            public const string GENERAL = nameof(GENERAL);
            public const string GENERAL_FORMAT_PART1 = nameof(GENERAL_FORMAT_PART1);
            public const string GENERAL_FORMAT_PART2 = nameof(GENERAL_FORMAT_PART2);
            internal static class Validation
            {
                public const string DOCUMENT_WEBSITE_INVALID = nameof(DOCUMENT_WEBSITE_INVALID);
            }
        }
        internal static class PreferencesPopup
        {
            internal static class Validation
            {
                public const string VALIDATION_MESSAGE_WEBSITE = nameof(VALIDATION_MESSAGE_WEBSITE);
            }
        }
    }
}
