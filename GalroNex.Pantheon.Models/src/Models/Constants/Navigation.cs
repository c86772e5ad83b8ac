namespace GalroNex.Pantheon.Models.Constants
{
    public static class Navigation
    {
        // The key the invoice details page reads its transaction under.
        public const string Transaction = "InvoiceOrCreditTransactionDetails";
    }
}
