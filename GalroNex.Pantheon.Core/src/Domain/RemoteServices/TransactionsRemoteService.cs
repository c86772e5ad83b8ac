/*
 * Wraps a remote transactions and invoices API for the domain layer: each public method forwards
 * its arguments to one ITransactionsApi call and turns the returned DTOs into domain models.
 * Requests come either from a domain-to-DTO mapper or are built here. The two payment methods add
 * navigation URLs read from configuration. No state is shared between calls beyond the injected
 * API and configuration, so the methods can be called in any order.
 */
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.PantheonResources.Constants;
using IConfiguration = GalroNex.Pantheon.Configuration.Core.IConfiguration;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invoices;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Every call goes through the base ExecuteAsync, which applies the injected execution policy
    /// and exception handler and maps the DTO result with a MapperFunctions converter.
    /// </summary>
    public sealed class TransactionsRemoteService : DataManagerBase, ITransactionsRemoteService
    {
        /// <summary>
        /// ITransactionsApi is the only backend that any method here calls.
        /// </summary>
        private readonly ITransactionsApi api;
        /// <summary>
        /// Read only by the two payment methods, which look up the navigation URLs on every call
        /// instead of caching them.
        /// </summary>
        private readonly IConfiguration configuration;

        /// <summary>
        /// Policy and exception handler go to the base class that runs ExecuteAsync; the API and
        /// configuration are kept here.
        /// </summary>
        public TransactionsRemoteService(
            ITransactionsApi transactionsApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler,
            IConfiguration configuration)
            : base(executionPolicy, exceptionHandler)
        {
            this.api = transactionsApi;
            this.configuration = configuration;
        }

        /// <summary>
        /// A null countryIsoCode, the default, is passed to the API unchanged.
        /// </summary>
        public Task<ResponseData<IEnumerable<Transaction>>> GetMySummaryTransactions(string countryIsoCode = null,
            CancellationToken cancellationToken = default)
            => ExecuteAsync(() => api.GetMySummaryTransactions(countryIsoCode, cancellationToken),
                MapperFunctions.ToTransactionsResponse);

        /// <summary>
        /// Uses the same mapper as GetMySummaryTransactions, so the country codes come back as
        /// Transaction items.
        /// </summary>
        public Task<ResponseData<IEnumerable<Transaction>>> GetTransactionCountryCodes(CancellationToken cancellationToken = default)
            => ExecuteAsync(() => api.GetTransactionCountryCodes(cancellationToken),
                MapperFunctions.ToTransactionsResponse);

        /// <summary>
        /// The request is converted inside the delegate, so ToTransactionsRequestDto runs when
        /// ExecuteAsync invokes it, not before.
        /// </summary>
        public Task<ResponseData<IEnumerable<CentreTransactionSummary>>> GetCentreTransactionSummary(
            TransactionsRequest request, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => api.GetCentreTransactionSummary(request.ToTransactionsRequestDto(), cancellationToken),
                MapperFunctions.ToCentreTransactionSummaryList);

        /// <summary>
        /// Sends the same kind of converted request as GetCentreTransactionSummary, but the result
        /// is mapped into a PagedList rather than a plain sequence.
        /// </summary>
        public Task<ResponseData<PagedList<CentreTransaction>>> GetTransactions(TransactionsRequest request,
            CancellationToken cancellationToken = default)
            => ExecuteAsync(() => api.GetTransactions(request.ToTransactionsRequestDto(), cancellationToken),
                MapperFunctions.ToPagedCentreTransactionsList);

        /// <summary>
        /// Unlike InitPayInvoice, this takes no cancellation token, so the request cannot be
        /// cancelled by the caller.
        /// </summary>
        public async Task<ResponseData<IEnumerable<PaymentResponse>>> PayInvoices(PayInvoicesRequest request)
        {
            // Converted before ExecuteAsync runs, outside the delegate, so a failure in the mapper
            // is not raised inside ExecuteAsync.
            var requestDto = request.ToPayInvoiceRequestDto();
            // Payments return the user through configured links; the request mapper does not set
            // them, so they are filled here from configuration before the call.
            requestDto.NotificationUrls = new NotificationUrlsDto()
            {
                ReturnUrl = configuration.GetString(ConfigurationKeys.Navigation.ReturnUrl),
                ErrorUrl = configuration.GetString(ConfigurationKeys.Navigation.ErrorUrl),
                ExpiryUrl = configuration.GetString(ConfigurationKeys.Navigation.ExpiryUrl)
            };

            // The delegate captures this one requestDto instance, so any run of it sends the same
            // object with the URLs set above.
            return await ExecuteAsync(() => api.PayInvoices(requestDto),
                MapperFunctions.ToInvoicesPaymentResponse);
        }

        /// <summary>
        /// ExecuteAsync is called without a mapper, so only the plain ResponseData status comes
        /// back; no cancellation token is taken.
        /// </summary>
        public async Task<ResponseData> CancelPayInvoices(int paymentRequestId)
            => await ExecuteAsync(() => api.CancelPayInvoices(paymentRequestId));

        /// <summary>
        /// isSingleUse defaults to false, so the new card is kept unless the caller asks otherwise.
        /// centreNumber may be null.
        /// </summary>
        public async Task<ResponseData<IEnumerable<PaymentResponse>>> InitPayInvoice(IEnumerable<int> invoicesId, IEnumerable<string> invoiceNumbers,
            PaymentProviderType provider, int? centreNumber, ExtendedAddress billingAddress, bool isSingleUse = default,
            CancellationToken cancellationToken = default)
        {
            // Builds a payment that always registers a new card: PaymentCardId is left at its
            // default and NewPaymentCard carries the provider and billing details.
            var requestDto = new PayInvoicesRequestDto
            {
                InvoiceIds = invoicesId,
                CentreNumber = centreNumber,
                InvoiceNumbers = invoiceNumbers,
                PaymentCardId = default,
                NewPaymentCard = new InvoiceCreateCardRequestDto
                {
                    PaymentProviderType = (global::GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.PaymentProviderTypeDto)provider,
                    ReturnUrl = configuration.GetString(ConfigurationKeys.Navigation.ReturnUrl),
                    ErrorUrl = configuration.GetString(ConfigurationKeys.Navigation.ErrorUrl),
                    ExpiryUrl = configuration.GetString(ConfigurationKeys.Navigation.ExpiryUrl),
                    BillingAddressInfo = billingAddress is not null ? new CardBillingAddressInfoDto()
                    {
                        BillingAddress = billingAddress.ToAddressDto(),
                        PhoneNumber = billingAddress.PhoneNumber.ToPhoneNumberDto()
                    } : default,
                    IsSingleUseCard = isSingleUse
                },
                NotificationUrls = new NotificationUrlsDto()
                {
                    ReturnUrl = configuration.GetString(ConfigurationKeys.Navigation.ReturnUrl),
                    ErrorUrl = configuration.GetString(ConfigurationKeys.Navigation.ErrorUrl),
                    ExpiryUrl = configuration.GetString(ConfigurationKeys.Navigation.ExpiryUrl)
                }
            };

            // Calls the same API endpoint and mapper as PayInvoices. When billingAddress is null,
            // BillingAddressInfo is sent as null. The three configured URLs are written twice, on
            // NewPaymentCard and on NotificationUrls.
            return await ExecuteAsync(() => api.PayInvoices(requestDto, cancellationToken),
                MapperFunctions.ToInvoicesPaymentResponse);
        }

        /// <summary>
        /// The invoice numbers are passed unchanged to the API method named GetInvoicesById.
        /// </summary>
        public Task<ResponseData<IEnumerable<Invoice>>> GetInvoicesById(IEnumerable<string> invoiceNumbers, CancellationToken cancellationToken = default)
            => ExecuteAsync(() => api.GetInvoicesById(invoiceNumbers, cancellationToken),
            MapperFunctions.ToInvoicesListResponse);

        /// <summary>
        /// This is the only call that hands ExecuteAsync an extra status argument,
        /// ResponseStatus.NotFound. It takes no cancellation token.
        /// </summary>
        public async Task<ResponseData<OutstandingInvoice>> CheckForOutstandingInvoice()
            => await ExecuteAsync(() => api.GetOutstandingInvoice(), MapperFunctions.ToOutstandingInvoice, ResponseStatus.NotFound);

        /// <summary>
        /// paymentRequestId is forwarded unchanged, and no cancellation token is taken.
        /// </summary>
        public async Task<ResponseData<TransactionDetailsResponse>> GetTransactionDetails(int paymentRequestId)
            => await ExecuteAsync(() => api.GetTransactionDetails(paymentRequestId), MapperFunctions.ToTransactionDetailsResponse);
    }
}
