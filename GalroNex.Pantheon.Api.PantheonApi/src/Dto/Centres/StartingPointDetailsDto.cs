/*
 * Geocoded starting point: formatted address, place id, and a geometry holding its location and
 * viewport.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Centres
{
    public sealed class StartingPointDetailsDto
    {
        public string FormattedAddress { get; set; }
        public StartingPointGeometryDto Geometry { get; set; }
        public string PlaceId { get; set; }
    }
}
