/*
 * Describes one centre option for filtering: number, name and country code.
 */
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class CentreFilter
	{
		public int CentreNumber { get; set; }
		public string CentreName { get; set; }
		public string CountryIsoCode { get; set; }
	}
}
