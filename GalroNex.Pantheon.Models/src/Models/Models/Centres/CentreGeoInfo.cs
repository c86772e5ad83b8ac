/*
 * Holds a centre's coordinates, keyed by its centre number as text.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public class CentreGeoInfo
{
	public string CentreNumber { get; set; }

	public double Latitude { get; set; }

	public double Longitude { get; set; }
}
