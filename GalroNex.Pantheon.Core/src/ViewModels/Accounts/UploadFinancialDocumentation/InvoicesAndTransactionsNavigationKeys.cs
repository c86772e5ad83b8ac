namespace GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation
{
    /// <summary>
    /// Keys used by FinancialTransactionsDetailsPageViewModel and FinancialTransactionsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class InvoicesAndTransactionsNavigationKeys
    {
        public const string TransactionSummaryItem = nameof(TransactionSummaryItem);
    }
}
