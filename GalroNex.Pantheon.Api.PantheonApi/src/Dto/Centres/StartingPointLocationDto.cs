/*
 * Starting point coordinates as single-precision latitude and longitude floats.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class StartingPointLocationDto
    {
        public float Lat { get; set; }
        public float Lng { get; set; }
    }
}
