/*
 * Paged request for favourite centres whose sort field and direction start as CentreFields.Name
 * and ascending.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class FavouriteCentresRequestDto : PagedRequestDto
	{
		public string SortBy { get; set; } = CentreFields.Name;

		public SortDirectionDto SortDirection { get; set; } = SortDirectionDto.Asc;
	}
}
