/*
 * Pairs a single point with its bounding viewport; GoogleReverseGeocodingResultModel and
 * GooglePlaceDetailsResultModel both nest it.
 */
using Newtonsoft.Json;

#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleGeometryModel
    {
        public GoogleLocationModel Location { get; set; }

        public GoogleViewportModel Viewport { get; set; }
    }
}
