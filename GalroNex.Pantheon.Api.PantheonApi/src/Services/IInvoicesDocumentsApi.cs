/*
 * Refit client that downloads an invoice or credit document and the tax details for an invoice.
 * The caller cannot cancel either call.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IInvoicesDocumentsApi
    {
        /// <summary>
        /// The capitalised parameter name IsEnglish is used as the query key as written, next to
        /// transactionReference.
        /// </summary>
        [Get("/invoices/{invoiceId}/download")]
        Task<HttpResponseMessage> DownloadInvoiceOrCreditDetailsDocument(
            string invoiceId,
            [Query] bool IsEnglish,
            [Query] string transactionReference);
    
        /// <summary>
        /// formatType is sent as a plain int query value, next to the invoice id in the path.
        /// </summary>
        [Get("/invoices/{invoiceId}/downloadTaxDetails")]
        Task<HttpResponseMessage> DownloadInvoiceTaxDetailsDocument(
            string invoiceId,
            [Query] int formatType);
    }
}
