namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by ProductConfirmationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ProductDetailsPage
    {
        public const string PriceDisclaimer = nameof(PriceDisclaimer);
    }
}
