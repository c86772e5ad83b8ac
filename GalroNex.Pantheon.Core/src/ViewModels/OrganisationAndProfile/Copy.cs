namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// Keys used by UpdateProfilePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Copy
    {
        public const string AreYouSureYouWantCloseScreenKey = nameof(AreYouSureYouWantCloseScreenKey);
        public const string YourProfileHasBeenSuccessfullyUpdatedKey = nameof(YourProfileHasBeenSuccessfullyUpdatedKey);
    }
}
