namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by FavouriteLocationsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameterKeyConstants
    {
        public const string CentreIsFavourite = ParameterKeys.IsFavourite;
        public const string NeedsLocationListRefresh = nameof(NeedsLocationListRefresh);
        public const string SelectedCentreNumber = ParameterKeys.CentreNumber;
    }
}
