/*
 * Two option lists, centres and membership programme labels, whose label Ids are strings like the
 * Products filter in AccountFilterRequestDto.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class FilterOptionsDto
{
    public IEnumerable<CentreBaseDto> Centres { get; set; } 
    
    public IEnumerable<MembershipProgrammeLabelDto> Products { get; set; }
}
