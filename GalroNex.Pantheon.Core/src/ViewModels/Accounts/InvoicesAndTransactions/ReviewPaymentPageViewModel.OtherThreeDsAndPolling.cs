/*
 * Pays the selected invoices through the transactions API and supports the surrounding flow:
 * loading payment methods and transactions, showing a 3-D Secure challenge popup, finishing the
 * transaction on the main thread, and polling the final status for Adyen and Stripe. The
 * `_isPayAll` flag picks between the all-centres request and the single-centre request, and it
 * also picks which transactions and default payment method are loaded. `LoadPaymentDataAsync`
 * should run before `PayInvoicesAsync`, because paying reads `PaymentMethod.Id`, which loading
 * sets. `PollTransactionAsync` turns a challenge outcome into a final response code, or null when
 * none can be confirmed.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Transactions;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Pay the invoices.
        /// </summary>
        private async Task<PaymentResponseCode> PayInvoicesAsync()
        {
            // Both selections are deferred LINQ queries, so each enumeration reads
            // `SelectedCenterTransactions` again rather than a snapshot.
            var selectedInvoiceIds = SelectedCenterTransactions.Select(ct => ct.CentreTransactionsId);
            var selectedInvoiceNumber = SelectedCenterTransactions.Select(ct => ct.DebitInvoiceNumber);

            // In pay-all mode the request carries invoice ids and no centre number. In centre mode
            // the ids are null and the selected centre's number is sent. Invoice numbers are sent
            // in both modes.
            var request = new PayInvoicesRequest
            {
                InvoiceIds = _isPayAll ? selectedInvoiceIds : null,
                InvoiceNumbers = selectedInvoiceNumber,
                CentreNumber = _isPayAll ? (int?)null : SelectedCenterOrTransactions.CentreTransactionsCenterNumber,
                PaymentCardId = int.Parse(PaymentMethod.Id)
            };

            var result = await ProcessRequest(() => ApiClients.TransactionsApi.PayInvoices(request), null, true, false);

            // The id query is passed on in both modes, even when the request itself sent no ids.
            return await HandlePaymentResponseAsync(result, selectedInvoiceIds);
        }

        private async Task LoadPaymentDataAsync()
        {
            // The payment-methods load always runs in parallel with exactly one transactions load,
            // which is chosen by mode.
            var tasks = new List<Task> { LoadPaymentMethodsAsync(default(CancellationToken)) };
            if (_isPayAll)
            {
                tasks.Add(LoadAllTransactionsAsync());
            }
            else
            {
                tasks.Add(LoadCentreTransactionsAsync());
            }

            // Both loads must finish before `_availablePaymentMethods` is read below.
            await Task.WhenAll(tasks);

            // If the list is null or no method matches, `PaymentMethod` is left unchanged.
            var paymentMethod = _isPayAll
                ? _availablePaymentMethods?.FirstOrDefault(MatchesPayAllPaymentMethod)
                : _availablePaymentMethods?.FirstOrDefault(MatchesCentrePaymentMethod);

            if (paymentMethod != null)
            {
                PaymentMethod = new PaymentItemViewModel(paymentMethod.GetAvailablePaymentItem(), Translator);
            }
        }

        private async Task<bool?> ShowThreeDsChallengePopupAsync(string challengeUrl)
        {
            // The challenge URL is always passed. The provider id is added only when the selected
            // method's id is found in the available methods.
            var navigationParameters = new NavigationParameters {{aba.cpo.fd(), challengeUrl}};
            if (_selectedPaymentMethod?.Id != null && _availablePaymentMethods != null)
            {
                var availablePaymentMethod =
                    _availablePaymentMethods.FirstOrDefault(x => x.Id.Equals(_selectedPaymentMethod.Id));
                if (availablePaymentMethod != null)
                {
                    navigationParameters.Add(aba.cpo.Kf(), availablePaymentMethod.PaymentCard.PaymentProviderId);
                }
            }

            return await PopupService.ShowPopupWithResult<ThreeDsChallengePopupPageViewModel, bool?>(navigationParameters);
        }

        private async Task CompleteTransactionAsync(IEnumerable<string> invoiceNumbers)
        {
            // `CompleteTransaction` is marshalled onto the main thread, and the returned task
            // completes when it has run.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => CompleteTransaction(invoiceNumbers));
        }

        private async Task CompletePaymentAsync(IEnumerable<int> selectedInvoiceIds, NavigationParameters navigationParameters)
        {
            // With ids, one success telemetry event is sent per selected transaction, with a
            // missing amount sent as 0. The transaction is then completed with the debit invoice
            // numbers. With null, completion receives null and no parameter is added.
            if (selectedInvoiceIds != null)
            {
                foreach (var ct in SelectedCenterTransactions)
                {
                    AnalyticsService.BookingInvoicePaymentSuccessTelemetry(
                        ct.TransactionReference,
                        ct.TransactionDate,
                        ct.Price.Amount ?? 0,
                        PaymentMethod.PaymentType,
                        ct.Price.Currency.Id);
                }

                await CompleteTransactionAsync(SelectedCenterTransactions.Select(ct => ct.DebitInvoiceNumber));

                // `ToList` stores a snapshot in the caller's navigation parameters rather than a
                // deferred query.
                var collection = SelectedCenterTransactions.ToList();

                navigationParameters.Add(aba.cpo.Se(), collection);
            }
            else
            {
                await CompleteTransactionAsync(null);
            }
        }

        private async Task<PaymentResponseCode?> PollTransactionAsync(PaymentResponse paymentResponse, bool? challengeResult)
        {
            // Null means no final code could be confirmed.
            PaymentResponseCode? responseCode = null;

            var paymentProvider = PaymentMethod.PaymentProvider;
            var isPolledProvider = paymentProvider == PaymentProviderType.Adyen || paymentProvider == PaymentProviderType.Stripe;

            // Polling needs a challenge result of either true or false and a positive request id.
            // A null `PaymentRequestId` makes `> 0` false.
            if (isPolledProvider && challengeResult.HasValue && paymentResponse.PaymentRequestId > 0)
            {
                var result = await ProcessRequest(
                    () => ApiClients.TransactionsApi.GetTransactionDetails(paymentResponse.PaymentRequestId.Value),
                    null,
                    false,
                    false);

                // Adyen counts as finished once the status is not Pending. Stripe also requires
                // that it is not Processing. For example, Stripe Processing yields null.
                var isCompleted = result.IsSuccessful && result.Data != null
                    && ((PaymentMethod.PaymentProvider == PaymentProviderType.Adyen
                            && result.Data.Status != PaymentTransactionStatus.Pending)
                        || (PaymentMethod.PaymentProvider == PaymentProviderType.Stripe
                            && result.Data.Status != PaymentTransactionStatus.Pending
                            && result.Data.Status != PaymentTransactionStatus.Processing));

                // A finished transaction without a response code still returns null.
                if (isCompleted && result.Data.ResponseCode.HasValue)
                {
                    responseCode = result.Data.ResponseCode.Value;
                }
            }

            return responseCode;
        }
    }
}
