/*
 * Pairs a centre's identity and country with flags marking it as an operations centre and as
 * admin.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class CentreRole
{
	public int CentreNumber { get; set; }

	public string CentreName { get; set; }

	public bool IsOpsCentre { get; set; }

	public string CountryIsoCode { get; set; }

	public string CountryName { get; set; }

	public bool IsAdmin { get; set; }

}
