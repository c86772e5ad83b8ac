namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Cache keys of the remote services' stored results.
    /// </summary>
    internal static class Const
    {
        public static class OnBoardingKeys
        {
            /// <summary>
            /// Key of the language list kept in the file cache.
            /// </summary>
            public static string AvailableLanguages() => "AvailableLanguages";
        }
    }
}
