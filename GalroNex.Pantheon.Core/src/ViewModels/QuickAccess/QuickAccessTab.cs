namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// The quick access tabs in the order QuickAccessPage shows them; the value is the tab index.
    /// </summary>
    internal enum QuickAccessTab
    {
        UnlockDoor,
        WorldkeyPin,
        Memberships,
        VirtualOffices,
        Benefits,
        AccessCard,
        AuthenticationCode
    }
}
