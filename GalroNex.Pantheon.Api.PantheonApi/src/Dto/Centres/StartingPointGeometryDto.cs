/*
 * Geometry of a starting point: a point location, location type text and a bounding viewport.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class StartingPointGeometryDto
    {
        public StartingPointLocationDto Location { get; set; }
        public string LocationType { get; set; }
        public ViewportDto Viewport { get; set; }
    }
}
