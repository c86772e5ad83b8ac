/*
 * Bundles membership results with a continuation token and facets; Memberships is an IEnumerable,
 * so it may be evaluated lazily.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Membership
{
    public sealed class MembershipsResponse
    {
        public IEnumerable<MembershipModel> Memberships { get;  set; }

        public string ContinuationToken { get;  set; }

        public MembershipsFacets MembershipsFacets { get;  set; }
    }
}
