namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by InviteTeamMemberPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ConstantsCore
    {
        public const string ContentNavigationKey = "Message";
        public const string CreatedContactNavigationKey = nameof(CreatedContactNavigationKey);
    }
}
