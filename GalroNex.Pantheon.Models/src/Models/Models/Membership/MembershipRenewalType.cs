/*
 * Renewal kinds spaced by 1000; Default and NOT_APPLICABLE equal NotSet (0), and Auto equals
 * AutoRenewing.
 */
namespace GalroNex.Pantheon.Models.Models.Membership
{
    public enum MembershipRenewalType
    {
        NotSet,
        AutoRenewing = 1000,
        NonRenewing = 2000,
        ProjectTenant = 3000,
        Default = NotSet,
        Auto = AutoRenewing,
        NOT_APPLICABLE = NotSet
    }
}
