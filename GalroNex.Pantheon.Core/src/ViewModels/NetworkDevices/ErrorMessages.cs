namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by AddNetworkDevicePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ErrorMessages
    {
        public const string ActionExecutionFailedMessage = nameof(ActionExecutionFailedMessage);
        public const string MacAddressInvalidFormatMessage = nameof(MacAddressInvalidFormatMessage);
        public const string MacAddressRandomizedMessage = nameof(MacAddressRandomizedMessage);
        public const string MacAddressRequiredMessage = nameof(MacAddressRequiredMessage);
        public const string UpdateNetworkDeviceHashCollisionOccurredMessage = nameof(UpdateNetworkDeviceHashCollisionOccurredMessage);
    }
}
