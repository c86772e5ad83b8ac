namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by SearchHomePageViewModel:
    /// translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class SearchHomeKeys
    {
        public const string CompletedSetup = nameof(CompletedSetup);
        public const string centre = Constants.NavigationParameters.SearchLocationRequest;
        public const string ey = nameof(ey);
        public const string roomType = NavigationParameter.RoomType;
    }

    internal static class SearchHomeCentreKeys
    {
        public const string CentreNumber = nameof(CentreNumber);
    }
}
