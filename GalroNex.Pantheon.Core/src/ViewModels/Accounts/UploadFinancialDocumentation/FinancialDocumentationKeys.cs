namespace GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation
{
    /// <summary>
    /// Keys used by FinancialTransactionsDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FinancialDocumentationKeys
    {
        public const string CentreTransactionItemModel = "TransactionItem";
        public const string FileUploadSuccessMessage = nameof(FileUploadSuccessMessage);
        public const string IsFinancialDocumentSuccessfullyUploaded = "IsUploadSuccessful";
    }
}
