namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by AddNetworkDevicePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ConfirmationMessages
    {
        public const string MacAddressRegistrationSuccessMessage = nameof(MacAddressRegistrationSuccessMessage);
    }
}
