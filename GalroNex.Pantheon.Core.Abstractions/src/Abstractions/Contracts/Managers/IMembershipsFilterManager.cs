/*
 * Contract for a manager that holds the option lists used to filter memberships by type, brand,
 * region, plan and contact. LoadFilterOptions is the only member that takes input: brands,
 * regions, team members and facets, all in one call. The five option methods and the filtered
 * contact property take no arguments, so what they return rests on state the implementing manager
 * keeps.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Membership;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface IMembershipsFilterManager : IManager
    {
        List<TypeFilter> TypeFilterOptions();

        List<BrandFilter> BrandFilterOptions();

        List<RegionFilter> RegionFilterOptions();

        List<PlanFilter> PlanFilterOptions();

        List<ContactFilter> ContactFilterOptions();

        /// <summary>
        /// A get-only property with the same element type as ContactFilterOptions, so callers can
        /// reach contact filters through either member.
        /// </summary>
        List<ContactFilter> ContactFilterOptionsFiltered { get; }

        void LoadFilterOptions(IEnumerable<KeyReference> membershipBrands, IEnumerable<BusinessWorldRegion> membershipRegions, IEnumerable<Contact> teamMembers, MembershipsFacets membershipsFacets);
    }
}
