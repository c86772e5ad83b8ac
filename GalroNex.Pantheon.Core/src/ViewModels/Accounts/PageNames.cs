namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by AccountMenuPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PageNames
    {
        public const string AccountsMenuTab = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Account;
    }
}
