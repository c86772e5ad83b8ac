namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by NetworkDevicesPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationSourceTypes
    {
        public const string NetworkDevices = nameof(NetworkDevices);
        public const string PriorityInternetPassword = nameof(PriorityInternetPassword);
    }
}
