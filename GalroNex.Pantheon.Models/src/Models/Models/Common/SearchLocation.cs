/*
 * Search location given either by name or by coordinates. Each constructor sets only its own
 * fields, so the rest stay null, and the parameterless one leaves all three null.
 */
namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class SearchLocation
    {
        public SearchLocation(double? latitude, double? longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public SearchLocation()
        {
        }

        public SearchLocation(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public double? Latitude { get; set; }

        public double? Longitude { get; set; }
    }
}
