namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by HomePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CacheConstants
    {
        public const string NewLocationFavourited = nameof(NewLocationFavourited);
    }
}
