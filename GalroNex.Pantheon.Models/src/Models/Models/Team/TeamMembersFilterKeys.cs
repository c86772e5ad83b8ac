/*
 * Holds the team member filter keys; their text differs from the constant names, for example
 * PERMISSIONS_FILTER_KEY is "AdminPermissions" and DEVICES_FILTER_KEY is "NetworkDevices".
 */
namespace GalroNex.Pantheon.Models.Models.Team
{
    public static class TeamMembersFilterKeys
    {
        public const string CENTRES_FILTER_KEY = "Centres";
        public const string PERMISSIONS_FILTER_KEY = "AdminPermissions";
        public const string CONTACTS_FILTER_KEY = "ContactTypes";
        public const string SUBSCRIPTIONS_FILTER_KEY = "MembershipSubscriptions";
        public const string DEVICES_FILTER_KEY = "NetworkDevices";
    }
}
