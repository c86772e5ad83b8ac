// Stand-in for Xamarin.Forms.GoogleMaps' UiSettings (not served by any registry here): only the members this app calls.
namespace Xamarin.Forms.GoogleMaps
{
    /// <summary>
    /// Which gestures and controls the map allows.
    /// </summary>
    public sealed class UiSettings
    {
        public bool RotateGesturesEnabled { get; set; } = true;
    }
}
