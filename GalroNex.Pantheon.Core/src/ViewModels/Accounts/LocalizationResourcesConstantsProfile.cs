namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by MembershipDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourcesConstantsProfile
    {
        public const string Benefits = nameof(Benefits);
        public const string No = nameof(No);
        public const string Yes = nameof(Yes);
    }
}
