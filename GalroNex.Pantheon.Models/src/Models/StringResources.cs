namespace GalroNex.Pantheon.Models
{
    /// <summary>
    /// Resource strings of the Models assembly that CentreTransactionItemModel uses. The resource
    /// file with its texts is not in the repository; this one opens the bracket that the caller closes.
    /// </summary>
    internal static class StringResources
    {
        internal static class Labels
        {
            internal static string TransactionExchangeAmountBrackets => " (";
        }
    }
}
