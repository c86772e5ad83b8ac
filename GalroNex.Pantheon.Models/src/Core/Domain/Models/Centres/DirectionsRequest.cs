/*
 * Bundles a destination name with its coordinates, wrapping the nullable latitude and longitude in
 * a new CentreLocation.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class DirectionsRequest
    {
        public DirectionsRequest(string name, double? latitude, double? longitude)
        {
            Name = name;
            Location = new CentreLocation(latitude, longitude);
        }

        public string Name { get; }
        public CentreLocation Location { get; }
    }
}
