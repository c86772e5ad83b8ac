/*
 * Pairs a paged list of centre availability results with details of the point the search started
 * from.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreAvailabilityWithGeocodingDto
	{
		public StartingPointDetailsDto SearchStartingPoint { get; set; }
		
		
		public PagedListDto<CentreAvailabilityDto> PagedResult { get; set; }
	}
}
