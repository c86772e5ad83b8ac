namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Google Places request templates: autocomplete and place details take the text and the key,
    /// reverse geocoding the latitude, longitude and key.
    /// </summary>
    internal static class ServicesConstants
    {
        public const string GoogleAutocompleteUrl = "https://maps.googleapis.com/maps/api/place/autocomplete/json?input={0}&key={1}";
        public const string GooglePlaceDetailsUrl = "https://maps.googleapis.com/maps/api/place/details/json?place_id={0}&key={1}";
        public const string GoogleReverseGeocoding = "https://maps.googleapis.com/maps/api/geocode/json?latlng={0},{1}&key={2}";
    }
}
