namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by MembershipDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourcesConstantsCommon
    {
        public const string Benefits = nameof(Benefits);
        public const string CancelMembership = nameof(CancelMembership);
        public const string Membership = nameof(Membership);
    }
}
