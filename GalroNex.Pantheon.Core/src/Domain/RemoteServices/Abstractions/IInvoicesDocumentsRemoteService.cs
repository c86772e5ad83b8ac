using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Files;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for invoice document remote service
    /// </summary>
    public interface IInvoicesDocumentsRemoteService
    {
        /// <summary>
        /// Asynchronously downloads invoice details document file
        /// </summary>
        /// <param name="invoiceId">Invoice Id</param>
        /// <param name="IsEnglish">Is English</param>
        /// <param name="transactionReference">Transaction Reference</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> DownloadInvoiceOrCreditDetailsDocument(string invoiceId, bool IsEnglish, string transactionReference);

        /// <summary>
        /// Asynchronously downloads invoice details tax summary document file
        /// </summary>
        /// <param name="invoiceId">Invoice Id</param>
        /// <param name="formatType">Format to receive the document</param>
        /// <returns>The async task wrapping an API response <see cref="ResponseData{TData}"/>, containing individual <see cref="FileData"/></returns>
        Task<ResponseData<FileData>> DownloadInvoiceTaxDetailsDocument(string invoiceId, int formatType);
    }
}
