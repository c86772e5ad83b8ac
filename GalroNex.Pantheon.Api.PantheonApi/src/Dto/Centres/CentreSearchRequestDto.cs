/*
 * Query parameters for a paged centre search, built on PagedRequestDto.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using Refit;
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
	public sealed class CentreSearchRequestDto : PagedRequestDto
	{
		public double? Latitude { get; set; }

		public double? Longitude { get; set; }

		public string SearchText { get; set; }

		public DateTime? DateTo { get; set; }

		/// <summary>
		/// Starts as CentreFields.Name unless the caller assigns another value.
		/// </summary>
		public string SortBy { get; set; } = CentreFields.Name;

		/// <summary>
		/// Refit's CollectionFormat.Multi repeats the key once per element, so ids 3 and 7 give
		/// FeatureIds=3&amp;FeatureIds=7.
		/// </summary>
		[Query(CollectionFormat.Multi)]
		public int[] FeatureIds { get; set; }
	}
}
