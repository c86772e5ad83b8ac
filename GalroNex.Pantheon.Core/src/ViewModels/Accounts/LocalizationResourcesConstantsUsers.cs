namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by MembershipDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourcesConstantsUsers
    {
        public const string CancelMembershipConfirmation = nameof(CancelMembershipConfirmation);
        public const string CancelMembershipTitle = nameof(CancelMembershipTitle);
        public const string CancelSuccessMessage = "{0} {1}";
        public const string FindMore = nameof(FindMore);
        public const string MembershipEndDate = nameof(MembershipEndDate);
        public const string MembershipMessage = nameof(MembershipMessage);
        public const string MembershipTerminated = nameof(MembershipTerminated);
    }
}
