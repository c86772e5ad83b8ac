namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Keys used by InvoicesAndTransactionsDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class ReportTypeOption
    {
        public const string English = nameof(English);
        public const string Original = nameof(Original);
    }
}
