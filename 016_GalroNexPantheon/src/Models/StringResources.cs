namespace GalroNex.Pantheon.Models
{
    /// <summary>
    /// Resource strings of the Models assembly that CentreTransactionItemModel uses. The resource
    /// file with their texts is not in the repository, so each one is blank until it is supplied.
    /// </summary>
    internal static class StringResources
    {
        internal static class Labels
        {
            internal static string TransactionExchangeAmountBrackets => string.Empty;
        }
    }
}
