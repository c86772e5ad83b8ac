/*
 * Declares Refit calls for transactions and invoices: lists, centre and personal summaries,
 * country codes, invoice lookup by number, paying or cancelling an invoice payment, the first
 * outstanding invoice and the details of a payment's transaction.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ITransactionsApi
    {
        /// <summary>
        /// The same request DTO is flattened into query keys for both the list and the centre
        /// summary.
        /// </summary>
        [Get("/Transactions")]
        Task<HttpResponseMessage> GetTransactions(
            [Query] TransactionsRequestDto request,
            CancellationToken cancellationToken = default);

        [Get("/Transactions/centre/summary")]
        Task<HttpResponseMessage> GetCentreTransactionSummary(
            [Query] TransactionsRequestDto request,
            CancellationToken cancellationToken = default);

        [Get("/Transactions/country-centre/summary")]
        Task<HttpResponseMessage> GetTransactionCountryCodes(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// countryIsoCode defaults to null and is then left out of the query.
        /// </summary>
        [Get("/Transactions/my/summary")]
        Task<HttpResponseMessage> GetMySummaryTransactions(
            [Query] string countryIsoCode = null,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Each invoice number is sent as its own invoiceNumbers key.
        /// </summary>
        [Get("/invoices")]
        Task<HttpResponseMessage> GetInvoicesById(
            [Query(CollectionFormat.Multi)]IEnumerable<string> invoiceNumbers,
            CancellationToken cancellationToken = default);

        [Post("/invoices/payments/Pay")]
        Task<HttpResponseMessage> PayInvoices([Body] PayInvoicesRequestDto paymentResponse, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The int paymentRequestId fills the path here and in GetTransactionDetails. Neither call
        /// takes a cancellation token.
        /// </summary>
        [Delete("/invoices/payments/Pay/{paymentRequestId}")]
        Task<HttpResponseMessage> CancelPayInvoices(int paymentRequestId);
        
        [Get("/invoices/outstanding/first")]
        Task<HttpResponseMessage> GetOutstandingInvoice();
        
        [Get("/invoices/payments/{paymentRequestId}/transaction-details")]
        Task<HttpResponseMessage> GetTransactionDetails(int paymentRequestId);
    }
}
