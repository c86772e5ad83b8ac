namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Keys used by ServiceSettingsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class MessageTexts
    {
        public const string NoAccessDescription = nameof(NoAccessDescription);
        public const string NoItemsAvailable = nameof(NoItemsAvailable);
        public const string NoResultsFound = nameof(NoResultsFound);
    }
}
