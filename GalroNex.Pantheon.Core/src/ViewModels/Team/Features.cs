namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMemberDetailViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Features
    {
        public const string Delete = nameof(Delete);
        public const string EditContactsAdminPermissions = nameof(EditContactsAdminPermissions);
        public const string EditContactsHomeLocation = nameof(EditContactsHomeLocation);
        public const string EditContactsMembershipSubscription = nameof(EditContactsMembershipSubscription);
        public const string EditTeamKeyContacts = nameof(EditTeamKeyContacts);
        public const string ViewContactsMemberships = nameof(ViewContactsMemberships);
        public const string ViewContactsNetworkDevices = nameof(ViewContactsNetworkDevices);
        public const string ViewTeamKeyContacts = nameof(ViewTeamKeyContacts);
    }
}
