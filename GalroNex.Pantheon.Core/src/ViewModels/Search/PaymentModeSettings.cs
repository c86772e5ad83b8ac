namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by ReviewBookingPageViewModel.OtherPickers: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PaymentModeSettings
    {
        public const string IsSelectOnlyMode = nameof(IsSelectOnlyMode);
        public const string ShowPaymentAmountDisclaimer = nameof(ShowPaymentAmountDisclaimer);
    }
}
