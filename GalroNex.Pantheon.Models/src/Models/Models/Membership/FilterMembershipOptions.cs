using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Models.Models.Membership;

/// <summary>
/// Represents options when filtering Memberships.
/// </summary>
public sealed class FilterMembershipOptions
{
    /// <summary>
    /// Gets or sets the valid Membership Regions to use for filter.
    /// </summary>
    public IEnumerable<BusinessWorldRegion> MembershipRegions { get; set; }

    /// <summary>
    /// Gets or sets the valid Membership Brands to use for filter.
    /// </summary>
    public IEnumerable<KeyReference> MembershipBrands { get; set; }
}
