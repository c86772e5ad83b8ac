/*
 * Holds the string keys that name membership filters.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public static class MembershipFilterKeys
    {
        public const string TYPE_FILTER_KEY = "Type";
        public const string PLAN_FILTER_KEY = "Plan";
        public const string BRAND_FILTER_KEY = "Brand";
        public const string REGION_FILTER_KEY = "Region";
        /// <summary>
        /// The text here is "TeamMember", not "Contact", so code that matches filter keys must
        /// compare against this value and not the constant's name.
        /// </summary>
        public const string CONTACT_FILTER_KEY = "TeamMember";
        public const string SHOW_MY_MEMBERSHIPS_FILTER_KEY = "ShowMyMemberships";
    }
}
