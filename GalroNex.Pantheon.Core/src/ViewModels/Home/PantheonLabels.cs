namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by FavouriteLocationsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PantheonLabels
    {
        public const string Features = nameof(Features);
        public const string LocationAlreadyInFavouriteMessage = nameof(LocationAlreadyInFavouriteMessage);
        public const string LocationFavouritesEmptySearch = nameof(LocationFavouritesEmptySearch);
    }
}
