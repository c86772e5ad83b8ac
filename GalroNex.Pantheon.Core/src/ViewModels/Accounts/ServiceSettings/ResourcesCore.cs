namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    /// <summary>
    /// Keys used by EditMailForwardingAddressDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ResourcesCore
    {
        public const string MailForwardingEditedSuccessfully = nameof(MailForwardingEditedSuccessfully);
        public const string SearchFor = nameof(SearchFor);
        public const string SelectAddressTypeText = nameof(SelectAddressTypeText);
        public const string SelectContactText = nameof(SelectContactText);
    }
}
