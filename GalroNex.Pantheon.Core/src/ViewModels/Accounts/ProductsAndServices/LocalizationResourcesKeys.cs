namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    /// <summary>
    /// Keys used by ServiceDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourcesKeys
    {
        public const string Cancel = nameof(Cancel);
        public const string Delete = nameof(Delete);
        public const string ServiceDeleteLinkToContact = nameof(ServiceDeleteLinkToContact);
        public const string ServiceDeleteMessage = nameof(ServiceDeleteMessage);
        public const string ServiceDeleteSecondaryMessage = nameof(ServiceDeleteSecondaryMessage);
        public const string ServiceDeleteSuccess = nameof(ServiceDeleteSuccess);
    }
}
