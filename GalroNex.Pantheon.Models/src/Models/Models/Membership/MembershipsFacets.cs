/*
 * Groups string id lists for memberships by type, monthly entitlement, region, contact and brand;
 * each list stays null until assigned.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class MembershipsFacets
    {
        public List<string> MembershipTypeIds { get; set; }
        public List<string> EntitlementPerMonthIds { get; set; }
        public List<string> RegionsIds { get; set; }
        public List<string> ContactIds { get; set; }
        public List<string> BrandIds { get; set; }
    }
}
