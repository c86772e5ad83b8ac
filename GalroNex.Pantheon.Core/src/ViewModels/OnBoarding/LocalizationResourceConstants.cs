namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by SetupCompanyAccountPageViewModel.FormAndFiscalData: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizationResourceConstants
    {
        public const string EInvoicingOperatorEligibility = nameof(EInvoicingOperatorEligibility);
        public const string FiscalTypeInvoicingOperatorEligibility = nameof(FiscalTypeInvoicingOperatorEligibility);
    }
}
