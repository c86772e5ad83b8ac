namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Keys used by EditMailForwardingAddressDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GlobalResources
    {
        public const string ImportantCapsText = nameof(ImportantCapsText);
    }
}
