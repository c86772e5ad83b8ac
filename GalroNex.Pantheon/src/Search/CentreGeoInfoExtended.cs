/*
 * Adds a settable Xamarin.Forms.GoogleMaps Position to everything inherited from CentreGeoInfo.
 */
namespace GalroNex.Pantheon.Search
{
    using GalroNex.Pantheon.Models.Models.Centres;
    using Xamarin.Forms.GoogleMaps;

    public class CentreGeoInfoExtended : CentreGeoInfo
    {
        public Position Position { get; set; }
    }
}
