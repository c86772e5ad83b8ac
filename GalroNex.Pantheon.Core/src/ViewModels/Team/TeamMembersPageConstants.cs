namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMembersPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TeamMembersPageConstants
    {
        public const string AccountPreferenceUpdatedDescription = nameof(AccountPreferenceUpdatedDescription);
        public const string AccountPreferencesDescriptionSuffix = ".";
        public const string All = nameof(All);
        public const string AllCentres = nameof(AllCentres);
        public const string CanDeleteMemberPermission = nameof(CanDeleteMemberPermission);
        public const string CanDownloadMemberPermission = nameof(CanDownloadMemberPermission);
        public const string CanInviteMemberPermission = nameof(CanInviteMemberPermission);
        public const string CanViewAllPermission = nameof(CanViewAllPermission);
        public const string CancelButtonText = nameof(CancelButtonText);
        public const string Central = nameof(Central);
        public const string ConfirmDeleteDescription = nameof(ConfirmDeleteDescription);
        public const string ConfirmDeleteSubDescription = nameof(ConfirmDeleteSubDescription);
        public const string ConfirmDeleteSuccessDescription = nameof(ConfirmDeleteSuccessDescription);
        public const string ConfirmDeleteTitle = nameof(ConfirmDeleteTitle);
        public const string DataAccessPermission = nameof(DataAccessPermission);
        public const string Delete = nameof(Delete);
        public const string DescendingIndicator = nameof(DescendingIndicator);
        public const string Edit = nameof(Edit);
        public const string Email = nameof(Email);
        public const string EmailAscending = nameof(EmailAscending);
        public const string EmailSortValue = nameof(EmailSortValue);
        public const string EmergencyContact = nameof(EmergencyContact);
        public const string GenericLinkTeamMemberFailure = nameof(GenericLinkTeamMemberFailure);
        public const string LinkAction = nameof(LinkAction);
        public const string LinkTeamMemberConflictErrorMessage = nameof(LinkTeamMemberConflictErrorMessage);
        public const string LinkTeamMemberSuccess = nameof(LinkTeamMemberSuccess);
        public const string MailShot = nameof(MailShot);
        public const string MemberDevicesFilter = nameof(MemberDevicesFilter);
        public const string MemberSubscriptionsFilter = nameof(MemberSubscriptionsFilter);
        public const string MembersNavigationPermission = nameof(MembersNavigationPermission);
        public const string MemeberRolesFilter = nameof(MemeberRolesFilter);
        public const string NameAscending = nameof(NameAscending);
        public const string NameInterpolationVariable = nameof(NameInterpolationVariable);
        public const string NameSortValue = nameof(NameSortValue);
        public const string NotSubscribed = nameof(NotSubscribed);
        public const string PageName = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Team;
        public const string Phone = nameof(Phone);
        public const string Regional = nameof(Regional);
        public const string RemoteUserNotFoundErrorMessage = nameof(RemoteUserNotFoundErrorMessage);
        public const string RemoveAdminErrorMessage = nameof(RemoveAdminErrorMessage);
        public const string Subscribes = nameof(Subscribes);
        public const string TitleContactRolesFolder = nameof(TitleContactRolesFolder);
        public const string TitleDevicesFolder = nameof(TitleDevicesFolder);
        public const string TitlePermissionFolder = nameof(TitlePermissionFolder);
        public const string TitleSubscriptionFolder = nameof(TitleSubscriptionFolder);
        public const string UpdateAccountPreferencePermission = nameof(UpdateAccountPreferencePermission);
        public const string WeWorkHotSpot = nameof(WeWorkHotSpot);
        public const string WeWorkMobileApp = nameof(WeWorkMobileApp);
        public const string YesButtonText = nameof(YesButtonText);
    }
}
