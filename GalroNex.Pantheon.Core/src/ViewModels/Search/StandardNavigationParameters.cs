namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by BaseSearchResultsMapPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class StandardNavigationParameters
    {
        public const string CentreLocationSelectedFromDistance = nameof(CentreLocationSelectedFromDistance);
        public const string CentreNumber = nameof(CentreNumber);
        public const string IsFavorite = ParameterKeys.IsFavourite;
        public const string ListOfCentres = nameof(ListOfCentres);
        public const string LocationCategoryName = nameof(LocationCategoryName);
        public const string OpenDetailsCommand = nameof(OpenDetailsCommand);
        public const string SearchLoaderHelper = nameof(SearchLoaderHelper);
        public const string SearchSpecialCentreCommand = nameof(SearchSpecialCentreCommand);
        public const string SearchStartingPoint = nameof(SearchStartingPoint);
        public const string ShowMoreItemsFetcher = nameof(ShowMoreItemsFetcher);
        public const string SpecialCentreCommand = nameof(SpecialCentreCommand);
    }
}
