/*
 * Names a destination and wraps its nullable coordinates in a new CentreLocation at construction.
 */
namespace GalroNex.Pantheon.Models.Models.Centres;

public sealed class DirectionsRequest
{
	public DirectionsRequest(string name, double? latitude, double? longitude)
	{
		Name = name;
		Location = new CentreLocation(latitude, longitude);
	}

	public string Name { get; }

	public CentreLocation Location { get; }
}
