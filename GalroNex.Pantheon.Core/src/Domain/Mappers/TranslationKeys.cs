namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Translation keys of the transaction texts TransactionsMapper writes.
    /// </summary>
    internal static class TranslationKeys
    {
        public const string OperationsCentre = "ACCOUNTS.INVOICES_AND_TRANSACTIONS.OPERATIONS_CENTRE";
    }
}
