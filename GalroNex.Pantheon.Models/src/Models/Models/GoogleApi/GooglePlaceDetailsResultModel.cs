/*
 * Keeps only the geometry of a place candidate; Json.NET skips the other JSON fields by default.
 */
#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GooglePlaceDetailsResultModel
    {
        public GoogleGeometryModel Geometry { get; set; }
    }
}
