namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Keys used by ReviewPaymentPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class LocalizedKeys
    {
        public const string LocafyTotal = nameof(LocafyTotal);
        public const string PaymentFailed = nameof(PaymentFailed);
        public const string PaymentInternalError = nameof(PaymentInternalError);
        public const string PaymentSuccessful = nameof(PaymentSuccessful);
        public const string PaymentTimeout = nameof(PaymentTimeout);
        public const string TapToAddPayment = nameof(TapToAddPayment);
        public const string Total = nameof(Total);
        public const string TryAgain = nameof(TryAgain);
    }
}
