/*
 * Bundles the starting point of a centre search with one page of CentreDto results.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreWithGeocodingDto
	{
		public StartingPointDetailsDto SearchStartingPoint { get; set; }

		public PagedListDto<CentreDto> PagedResult { get; set; }
	}
}
