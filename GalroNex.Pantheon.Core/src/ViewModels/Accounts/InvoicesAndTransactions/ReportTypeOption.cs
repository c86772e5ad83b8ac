namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Button codes of the invoice-language popup, as the download switch reads them: 1 keeps the
    /// original document, 2 asks for English.
    /// </summary>
    internal enum ReportTypeOption
    {
        Original = 1,
        English = 2
    }
}
