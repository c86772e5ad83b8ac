/*
 * Bundles a page of centres with the starting point details of the search.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

using GalroNex.Pantheon.Models.Models.Common;

public sealed class CentreWithGeocoding
{
	public StartingPointDetails SearchStartingPoint { get; set; }

	public PagedList<Centre> PagedResult { get; set; }
}
