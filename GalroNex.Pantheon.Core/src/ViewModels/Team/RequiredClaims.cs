namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by AdminMenuPage.xaml: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RequiredClaims
    {
        public const string EditKeyContactClaim = nameof(EditKeyContactClaim);
        public const string InviteToTeamClaim = nameof(InviteToTeamClaim);
        public const string ReviewRequestClaim = nameof(ReviewRequestClaim);
    }
}
