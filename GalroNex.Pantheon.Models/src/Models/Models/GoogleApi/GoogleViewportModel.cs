/*
 * Bounds a view by its northeast and southwest corner points.
 */
#pragma warning disable 1591
namespace GalroNex.Pantheon.Models.Models.GoogleApi
{
    public sealed class GoogleViewportModel
    {
        public GoogleLocationModel Northeast { get; set; }

        public GoogleLocationModel Southwest { get; set; }
    }
}
