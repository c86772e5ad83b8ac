using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for transaction remote service
    /// </summary>
    public interface ITransactionsRemoteService
    {
        /// <summary>
        /// Get my summary transaction async
        /// </summary>
        /// <param name="countryIsoCode">Country ISO code of the member</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with collection of <see cref="Transaction"/></returns>
        Task<ResponseData<IEnumerable<Transaction>>> GetMySummaryTransactions(string countryIsoCode = default,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Get centre transaction summary async
        /// </summary>
        /// <param name="request">Transaction request <see cref="TransactionsRequest"/></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with collection of <see cref="CentreTransactionSummary"/></returns>
        Task<ResponseData<IEnumerable<CentreTransactionSummary>>> GetCentreTransactionSummary(TransactionsRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Get transactions
        /// </summary>
        /// <param name="request">Transactions request</param>
        /// <param name="cancellationToken">Cancelation token</param>
        /// <returns>A paged list of centre transactions</returns>
        Task<ResponseData<PagedList<CentreTransaction>>> GetTransactions(TransactionsRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Pay the required invoices
        /// </summary>
        /// <param name="request">Pay invoices request</param>
        /// <returns>A collection of Payment Response</returns>
        Task<ResponseData<IEnumerable<PaymentResponse>>> PayInvoices(PayInvoicesRequest request);

        /// <summary>
        /// Cancel the invoice payment
        /// </summary>
        /// <param name="paymentRequestId">Payment request</param>
        /// <returns>Response data</returns>
        Task<ResponseData> CancelPayInvoices(int paymentRequestId);

        /// <summary>
        /// Initialize a hosted invoice invoice payment
        /// </summary>
        /// <param name="invoicesId">Invoice request</param>
        /// <param name="provider">Provider request</param>
        /// <param name="billingAddress">Billing address request</param>
        /// <param name="isSingleUse">Is Single use request</param>
        /// <param name="cancellationToken">Cancelation token</param>
        /// <returns>A collection of Payment Response</returns>
        Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayInvoice(IEnumerable<int> invoicesId, PaymentProviderType provider,
             ExtendedAddress billingAddress, bool isSingleUse = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get invoice by id async
        /// </summary>
        /// <param name="invoiceNumbers">Invoice numbers</param>
        /// <param name="cancellationToken">Cancellation token</param>
        Task<ResponseData<IEnumerable<Invoice>>> GetInvoicesById(IEnumerable<string> invoiceNumbers,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Checks if the logged in user have any outstanding invoice
        /// </summary>
        Task<ResponseData<OutstandingInvoice>> CheckForOutstandingInvoice();
    }
}
