/*
 * Pairs a country ISO code with its display name for filtering.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class CountryFilter
	{
		public string CountryIsoCode { get; set; }
		public string CountryName { get; set; }
	}
}
