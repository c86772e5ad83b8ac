namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by SwitchAccountsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ApplicationConstant
    {
        internal static class NavigationPath
        {
            public const string TeamPageKey = nameof(TeamPageKey);
        }
    }
}
