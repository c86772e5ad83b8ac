/*
 * Paged centre query with optional location, feature, text and date filters.
 */
using System;
using GalroNex.Pantheon.Models.Constants;

namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class CentreSearchRequest : PagedRequest
{
	public double? Latitude { get; set; }

	public double? Longitude { get; set; }

	/// <summary>
	/// Starts as an empty array, not null.
	/// </summary>
	public int[] FeatureIds { get; set; } = Array.Empty<int>();

	public string SearchText { get; set; }

	public DateTime? DateTo { get; set; }

	/// <summary>
	/// Sorts by name unless set otherwise.
	/// </summary>
	public string SortBy { get; set; } = AppConstants.NameSortingKey;
}
