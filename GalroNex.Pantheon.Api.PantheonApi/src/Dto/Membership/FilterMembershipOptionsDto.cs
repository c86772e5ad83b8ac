/*
 * Carries the options a membership filter can offer: the available regions and the brands, each as
 * a sequence to enumerate.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Region;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership
{
    public sealed class FilterMembershipOptionsDto
    {
        public IEnumerable<BusinessWorldRegionDto> MembershipRegions { get; set; }

        public IEnumerable<KeyReferenceDto> MembershipBrands { get; set; }
    }
}
