namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Keys used by ReviewPaymentPageViewModel.OtherInitializeAndExchangeRate: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TransactionStatus
    {
        public const string Valid = nameof(Valid);
    }
}
