namespace GalroNex.Pantheon.Core.Constants
{
    /// <summary>
    /// Cache keys of the centre search.
    /// </summary>
    public static class LocationSearchConstants
    {
        public const string CentreAvailabilitySearchDefaultsCacheKey = "CentreAvailabilitySearchDefaults";
    }
}
