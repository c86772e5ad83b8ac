/*
 * Bounding box given by its northeast and southwest corner points.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class ViewportDto
    {
        public NortheastDto Northeast { get; set; }
        public SouthwestDto Southwest { get; set; }
    }
}
