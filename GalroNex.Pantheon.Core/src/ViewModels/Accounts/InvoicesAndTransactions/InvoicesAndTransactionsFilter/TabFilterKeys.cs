namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter
{
    /// <summary>
    /// Keys used by TransactionsFilterFolders and TransactionsFilterReducer: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TabFilterKeys
    {
        public const string ExpiryDateRange = GalroNex.Pantheon.Models.Models.Invoices.TransactionsFilterKeys.ExpiryDate;
        public const string Locations = GalroNex.Pantheon.Models.Models.Invoices.TransactionsFilterKeys.Location;
        public const string Status = nameof(Status);
        public const string Type = nameof(Type);
        public const string WrongFilterStateMessage = nameof(WrongFilterStateMessage);
    }
}
