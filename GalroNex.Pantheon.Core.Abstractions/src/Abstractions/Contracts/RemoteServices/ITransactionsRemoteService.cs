/*
 * Declares remote calls for transactions and invoice payment. These include summaries by country
 * and per centre, the country codes in use, a paged transaction list, invoice lookup by number,
 * and a check for an outstanding invoice. Payment starts through InitPayInvoice or PayInvoices,
 * which return payment responses. CancelPayInvoices and GetTransactionDetails address a payment
 * request by its int id.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ITransactionsRemoteService
    {
         Task<ResponseData<IEnumerable<Transaction>>> GetMySummaryTransactions(string countryIsoCode = null, CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<CentreTransactionSummary>>> GetCentreTransactionSummary(TransactionsRequest request, 
            CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<Transaction>>> GetTransactionCountryCodes(CancellationToken cancellationToken = default);
       
        Task<ResponseData<PagedList<CentreTransaction>>> GetTransactions(TransactionsRequest request, CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<PaymentResponse>>> PayInvoices(PayInvoicesRequest request);

        Task<ResponseData> CancelPayInvoices(int paymentRequestId);

        /// <summary>
        /// Invoices can be given by id and by number at once; centreNumber may be null, and
        /// isSingleUse defaults to false.
        /// </summary>
        Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayInvoice( IEnumerable<int> invoicesId, IEnumerable<string> invoiceNumbers,
            PaymentProviderType provider, int? centreNumber, ExtendedAddress billingAddress, bool isSingleUse = false, CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<Invoice>>> GetInvoicesById(IEnumerable<string> invoiceNumbers, CancellationToken cancellationToken = default);

        Task<ResponseData<OutstandingInvoice>> CheckForOutstandingInvoice();

        Task<ResponseData<TransactionDetailsResponse>> GetTransactionDetails(int paymentRequestId);
    }
}
