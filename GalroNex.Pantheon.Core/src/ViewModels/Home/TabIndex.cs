namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    /// <summary>
    /// Keys used by HomePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TabIndex
    {
        public const string Accounts = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Account;
        public const string MakeBooking = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Search;
        public const string MyDALVIVAN = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Home;
    }
}
