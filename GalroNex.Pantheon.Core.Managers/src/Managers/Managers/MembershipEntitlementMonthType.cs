namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Plan ids of the membership plan filter; 99 (not eligible) is the id the memberships page
    /// sends as the empty entitlement.
    /// </summary>
    internal enum MembershipEntitlementMonthType
    {
        Unlimited = 1,
        Business = 2,
        Enterprise = 3,
        NotEligible = 99
    }
}
