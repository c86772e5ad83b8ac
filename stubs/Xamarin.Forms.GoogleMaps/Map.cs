// Stand-in for Xamarin.Forms.GoogleMaps' Map (not served by any registry here): only the members this app calls.
namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>
    /// A plain Forms view standing for the Google map; it holds its settings and draws nothing.
    /// </summary>
    public class Map : View
    {
        public UiSettings UiSettings { get; } = new UiSettings();
    }
}
