namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Tab page ids MembershipsPageViewModel selects; each is the id the tab host registers.
    /// </summary>
    internal static class Pages
    {
        public const string QuickAccessPage = GalroNex.Pantheon.Core.Consts.TabNavigationKeys.QuickAccess;
    }
}
