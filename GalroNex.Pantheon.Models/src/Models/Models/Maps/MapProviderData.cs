/*
 * Groups a map provider choice with a country name and an IP address.
 */
namespace GalroNex.Pantheon.Models.Models.Maps
{
    public sealed class MapProviderData
    {
        public string CountryName { get;  set; }

        public MapProvider Provider { get; set; }

        public string IpAddress { get; set; }
    }
}
