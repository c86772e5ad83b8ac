/*
 * Kinds of monthly membership entitlement, numbered 0 to 7 in order; Unknown (0) is the default.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public enum MembershipEntitlementPerMonthType
    {
        Unknown,
        Limited,
        LimitedPerLocation,
        Unlimited,
        Sellable,
        Eligible,
        Regular,
        AllInclusive
    }
}
