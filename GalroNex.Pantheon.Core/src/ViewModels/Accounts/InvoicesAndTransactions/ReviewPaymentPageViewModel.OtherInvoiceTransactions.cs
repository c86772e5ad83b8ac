/*
 * Part of the review-payment view model that drives paying invoices and centre transactions.
 * Fetched invoices become centre transactions with formatted prices, after which the view loads a
 * payment method and refreshes its price properties. Invoices or a centre balance are paid through
 * separate services, and a payment request is cancelled or looked up by its request id. Selection
 * and payable flags on the selected centre's transactions are reset by matching transaction ids.
 */
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayment;
using GalroNex.Pantheon.Core.ViewModels.Shared.Currency;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System;
using GalroNex.Pantheon.Core.Navigation;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Core.Annotations;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Views.Placeholders;
using System.Linq;
using Xamarin.Essentials;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Apis.CentreWebApi.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Apis.CentreService.Exceptions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Returns without waiting when no payment token is set, so status polling only runs for a
        /// payment that has a token.
        /// </summary>
        private async Task GetPaymentStatus(CancellationToken cancellationToken)
        {
            if (Token.IsNullOrEmpty())
            {
                return;
            }
            await WaitUntilPaymentProcessed(Token, cancellationToken);
        }

        /// <summary>
        /// Appends to SelectedCenterTransactions without clearing it first, so calling this twice
        /// for the same response adds each invoice twice.
        /// </summary>
        private async Task UpdateSelectedCentreTransactions(ResponseData<IEnumerable<Invoice>> invoicesResponse)
        {
            foreach (var invoice in invoicesResponse.Data)
            {
                // Stays empty when the invoice has no exchange balance, so only invoices with a
                // local-currency balance show a formatted local price.
                var localPrice = string.Empty;

                if (invoice.RemainingExchangeBalance != null)
                {
                    localPrice = invoice.RemainingExchangeBalance.Amount.ToPriceFormat(invoice.RemainingExchangeBalance.Currency, Translator);
                }

                var transaction = new CentreTransaction
                {
                    Id = invoice.Id,
                    TransactionReference = IsCentreTransactionsFeatureFlagEnabled ? Translator[Translation.TransactionReference].Interpolate(new Dictionary<string, string> { [Translation.DisplayReference] = invoice.DisplayReference }) : invoice.DisplayReference,
                    Price = invoice.RemainingBalance,
                    LocalPrice = invoice.RemainingExchangeBalance,
                    FormattedPrice = invoice.RemainingBalance.Amount.ToPriceFormat(invoice.RemainingBalance.Currency, Translator),
                    FormattedLocalPrice = localPrice,
                    DisplayReference = invoice.DisplayReference
                };

                SelectedCenterTransactions.Add(transaction);

                // Each invoice with a local amount overwrites the code, so the last such invoice
                // in the response decides LocalCurrencyIsoCode.
                if (invoice.LocalAmount != null)
                {
                    LocalCurrencyIsoCode = invoice.LocalAmount.Currency;
                }
            }

            // True if at least one invoice has both an exchange rate and a next recurring billing
            // value; an empty response gives false.
            IsRecurringPayment = invoicesResponse.Data.Any(x => x.ExchangeRate != null && x.RecurringNextBilling != null);

            // Awaited before the notifications below, so the view re-reads both prices only after
            // the payment method has been loaded.
            await GetPaymentMethod();

            OnPropertyChanged(nameof(CurrencyPrice));
            OnPropertyChanged(nameof(LocalCurrencyPrice));
        }

        private async Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> GetPaymentMethods(CancellationToken cancellationToken)
        {
            // Asks for the CIM list of payment methods, scoped to the one centre number of the
            // current selection.
            return await _paymentsManager.GetPaymentMethods(new GetPaymentMethodsRequest { ListType = PaymentMethodsListType.Cim, CentreNumbers = new List<int> { SelectedCenterOrTransactions.CentreTransactionsCenterNumber } }, cancellationToken);
        }

        async Task<ResponseData<IEnumerable<PaymentResponse>>> PayInvoices(CancellationToken cancellationToken)
        {
            var payInvoicesRequest = CreatePayInvoicesRequest();

            var r = await _ApiService.PayInvoices(payInvoicesRequest);
            return r;
        }

        async Task<ResponseData<IEnumerable<PaymentResponse>>> PayBalance(CancellationToken cancellationToken)
        {
            var payBalanceRequest = CreatePayCentreBalanceRequest();

            var r = await _paymentService.PayCentreBalance(payBalanceRequest);
            return r;
        }

        async Task<ResponseData> CancelPay(PaymentResponse response)
        {
            // Without a payment request id there is nothing to cancel, so this logs the status and
            // returns null; callers must handle a null result.
            if (response.PaymentRequestId.HasValue == false)
            {
                Analytics.TrackEvent($"ViewModel::ReviewPaymentAppearing::InvoicesAndTransactions::CancelPay: Payment request identifier is not available status is {response.Status}");
                return null;
            }

            var r = await _ApiService.CancelPayInvoices(response.PaymentRequestId.Value);

            Analytics.TrackEvent($"ViewModel::ReviewPaymentAppearing::InvoicesAndTransactions::CancelPay: Status is {(r.IsSuccess ? "success" : "not success")} for {(IsCenterFlowComponent ? "centers" : "transactions")} payment");

            return r;
        }

        /// <summary>
        /// Requires PaymentRequestId to have a value, since reading Value on an empty nullable
        /// throws InvalidOperationException.
        /// </summary>
        async Task<TransactionDetailsResponse> GetPaymentDetails(PaymentResponse response) => (await _ApiService.GetTransactionDetails(response.PaymentRequestId.Value)).Data;

        async Task<IEnumerable<Transaction>> GetTransactions(CancellationToken cancellationToken) => (await _ApiService.GetMySummaryTransactions(_invoiceSearchRequest, cancellationToken)).Data;

        void UpdateTransactionList(IEnumerable<string> transactionIdsList)
        {
            // The items are copied before Clear so they survive it and can be reassigned as a new
            // collection at the end.
            List<CentreTransactionItemModel> oldCentreTransactions = new List<CentreTransactionItemModel>();
            oldCentreTransactions.AddRange(SelectedCenterOrTransactions.CentreTransactions);
            SelectedCenterOrTransactions.CentreTransactions.Clear();
            // A null or empty id list deselects every transaction and also marks the whole summary
            // as unselected and not payable.
            if (transactionIdsList is null || !transactionIdsList.Any())
            {
                foreach (CentreTransactionItemModel centreTransactionItemModel in oldCentreTransactions)
                {
                    centreTransactionItemModel.IsSelected = false;
                    centreTransactionItemModel.CentreTransaction.IsPayable = false;

                }
                SelectedCenterOrTransactions.IsSelected = false;
                SelectedCenterOrTransactions.TransactionSummary.IsPayable = false;
            }
            else
            {

                // Only listed ids are reset. For example, with items A and B and ids {"A"}, A is
                // deselected and made not payable, while B keeps its state.
                IEnumerable<CentreTransactionItemModel> foundTransactions = oldCentreTransactions.Where(t => transactionIdsList.Contains(t.CentreTransaction.Id));

                foreach (CentreTransactionItemModel centreTransactionItemModel in foundTransactions)
                {
                    centreTransactionItemModel.IsSelected = false;
                    centreTransactionItemModel.CentreTransaction.IsPayable = false;
                }
            }
            SelectedCenterOrTransactions.CentreTransactions = oldCentreTransactions.ToObservableRangeCollection();
        }

        void UpdatePaymentAmountFromCentreTransactions()
        {
            // Returns when the selection is not a TransactionSummaryItemModel, so only a
            // transaction summary is updated here.
            TransactionSummaryItemModel summaryItem = SelectedCenterOrTransactions as TransactionSummaryItemModel;
            if (summaryItem is null)
            {
                return;
            }

            List<string> transactionIdsList = new List<string>();

            foreach (CentreTransactionItemModel item in summaryItem.CentreTransactions)
            {
                // Keeps only transactions that belong to the summary's own centre number.
                if (item.CentreTransaction.CentreNumber == summaryItem.CentreTransactionsCenterNumber)
                {
                    transactionIdsList.Add(item.CentreTransaction.Id);
                }
            }

            // If no transaction matches the centre, the list is empty, and UpdateTransactionList
            // then deselects every transaction and the summary itself.
            UpdateTransactionList(transactionIdsList);
        }
    }
}
