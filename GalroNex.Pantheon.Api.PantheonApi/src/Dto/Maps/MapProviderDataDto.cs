/*
 * Carries a country name, an IP address and the MapProvider value chosen for them.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Maps
{
    public sealed class MapProviderDataDto
    {
        public string CountryName { get; set; }
        public MapProvider Provider { get; set; }
        public string IpAddress { get; set; }
    }
}
