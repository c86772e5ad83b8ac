namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Translation keys of texts the centre search shows.
    /// </summary>
    public static class RemoteStringConstants
    {
        public const string NearMeText = "SEARCH.SEARCH_FOR_LOCATION.NEAR_ME";
    }
}
