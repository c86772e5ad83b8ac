namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by NetworkDevicesViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UserContextConstants
    {
        internal static class FeatureMap
        {
            public const string AccountPortalAccountManagementNetworkDeviceAccountingRead = nameof(AccountPortalAccountManagementNetworkDeviceAccountingRead);
            public const string AccountPortalAccountManagementNetworkDeviceCreate = nameof(AccountPortalAccountManagementNetworkDeviceCreate);
            public const string AccountPortalAccountManagementNetworkDeviceUpdate = nameof(AccountPortalAccountManagementNetworkDeviceUpdate);
            public const string GuestPortalCompanyNetworkDeviceManagementNetworkDeviceCreate = nameof(GuestPortalCompanyNetworkDeviceManagementNetworkDeviceCreate);
            public const string GuestPortalNetworkDeviceManagementNetworkDeviceAny = nameof(GuestPortalNetworkDeviceManagementNetworkDeviceAny);
            public const string GuestPortalNetworkDeviceManagementNetworkDeviceDelete = nameof(GuestPortalNetworkDeviceManagementNetworkDeviceDelete);
            public const string GuestPortalNetworkDeviceManagementNetworkDeviceUpdate = nameof(GuestPortalNetworkDeviceManagementNetworkDeviceUpdate);
        }
    }
}
