namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Baidu map request templates: suggestions take the query and the key, reverse geocoding the
    /// key, latitude and longitude.
    /// </summary>
    internal static class SecurePageConstants
    {
        public const string BaiduApiUrl = "https://api.map.baidu.com";
        public const string BaiduGetSuggestions = "/place/v2/suggestion?query={0}&region=global&output=json";
        public const string BaiduApiKeyEnd = "&ak={1}";
        public const string BaiduReverseGeocodingUrl = "https://api.map.baidu.com/reverse_geocoding/v3/?ak={0}&output=json&location={1},{2}";
    }
}
