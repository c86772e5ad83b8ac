namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMembersPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class AccountPreferenceValidationKeyConstants
    {
        public const string MyTeamMembersAccountPreferenceOption = nameof(MyTeamMembersAccountPreferenceOption);
        public const string TeamMembersAccountPreferenceDescription = nameof(TeamMembersAccountPreferenceDescription);
        public const string TeamMembersAccountPreferenceOption = nameof(TeamMembersAccountPreferenceOption);
    }
}
