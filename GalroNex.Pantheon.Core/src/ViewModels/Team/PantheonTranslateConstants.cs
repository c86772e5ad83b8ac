namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by ManageAdminPermissionsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PantheonTranslateConstants
    {
        public const string CentreRoles = nameof(CentreRoles);
        public const string EditingRights = nameof(EditingRights);
        public const string No = nameof(No);
        public const string Ok = nameof(Ok);
        public const string SelectedCentreRoleCannotBeUpdatedSuccessfully = nameof(SelectedCentreRoleCannotBeUpdatedSuccessfully);
        public const string SharedInformations = nameof(SharedInformations);
        public const string TeamMember = nameof(TeamMember);
        public const string TheTeamMemberWillHaveAdministratorAccessTheseWillApplyTo = nameof(TheTeamMemberWillHaveAdministratorAccessTheseWillApplyTo);
        public const string This = nameof(This);
        public const string ThisWillShareTheSameInformationWithTheSelectedSitesLetterTheUserGainsEditingRights = nameof(ThisWillShareTheSameInformationWithTheSelectedSitesLetterTheUserGainsEditingRights);
        public const string Yes = nameof(Yes);
    }
}
