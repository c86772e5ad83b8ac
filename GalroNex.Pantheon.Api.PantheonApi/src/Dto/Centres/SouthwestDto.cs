/*
 * Latitude and longitude of a viewport's southwest corner, as floats.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class SouthwestDto
    {
        public float Lat { get; set; }
        public float Lng { get; set; }
    }
}
