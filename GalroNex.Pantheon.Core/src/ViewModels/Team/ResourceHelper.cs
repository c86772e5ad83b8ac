namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by MemberAccessRequestsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ResourceHelper
    {
        public const string AccountName = nameof(AccountName);
        public const string AddAccountAccessRequestInvitationMessage = nameof(AddAccountAccessRequestInvitationMessage);
        public const string FirstName = nameof(FirstName);
        public const string LastName = nameof(LastName);
    }
}
