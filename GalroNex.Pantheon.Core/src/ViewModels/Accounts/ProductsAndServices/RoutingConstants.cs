namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    /// <summary>
    /// Keys used by SitecorePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RoutingConstants
    {
        public const string ManageYourAccount = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Account;
    }
}
