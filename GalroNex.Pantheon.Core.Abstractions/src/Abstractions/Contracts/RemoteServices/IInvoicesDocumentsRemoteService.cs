using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Files;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for invoice and credit document downloads. formatType is a plain int here, unlike
    /// the enum used elsewhere for report formats. The parameter IsEnglish starts with a capital
    /// letter, which matters to callers that use named arguments.
    /// </summary>
    public interface IInvoicesDocumentsRemoteService
    {
        /// <summary>
        /// Download Invoice Details and OCR Details
        /// </summary>
        /// <param name="invoiceId">Invoice Id</param>
        /// <param name="IsEnglish">Is English version invoice</param>
        /// <param name="transactionReference">transactionReference</param>
        /// <returns>FileData</returns>
        Task<ResponseData<FileData>> DownloadInvoiceOrCreditDetailsDocument(string invoiceId, bool IsEnglish, string transactionReference);

        /// <summary>
        /// Download Invoice Tax details
        /// </summary>
        /// <param name="invoiceId">invoiceId</param>
        /// <param name="formatType">Document format type.</param>
        /// <returns>FileData</returns>
        Task<ResponseData<FileData>> DownloadInvoiceTaxDetailsDocument(string invoiceId, int formatType);
    }
}
