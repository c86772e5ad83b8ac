/*
 * Loads what the review-payment screen shows when it opens. OnNavigatedTo reads the centre id and
 * the due items passed in navigation, then takes one of two paths: a whole centre balance, or a
 * set of selected transactions. Each path loads its detail at the same time as the centre's
 * default payment method using Task.WhenAll, and address details are fetched afterwards.
 * GetTransactionSummaryForSelectedCentre builds the same selection from a comma-separated invoice
 * id list instead of a passed-in collection. The methods share view-model state such as centreId,
 * SelectedCenterOrTransactions, CentreName and defaultCentrePaymentMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Controller;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Services.Abstractions.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.Services.Abstractions.Common;
using GalroNex.Pantheon.Core.Services.Abstractions.PaymentMethods;
using GalroNex.Pantheon.Models.Enums;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    /// <summary>
    /// Review Payment Page view model
    /// </summary>
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// On Navigation to Method
        /// </summary>
        /// <param name="parameters">INavigationParameters</param>
        /// <param name="cancellationToken">CancellationToken</param>
        public override async Task OnNavigatedTo(INavigationParameters parameters, CancellationToken cancellationToken)
        {
            // The return value is ignored, so without the key centreId is left as it was and the
            // centre lookup below finds no match.
            parameters.TryGetValue(Constants.PageNavigationKeyConstants.CentreId, out centreId);

            // Without this collection both branches are skipped, and only the address details are
            // loaded.
            if (parameters.TryGetValue(Constants.PageNavigationKeyConstants.AllDueTotalTransactions, out ObservableRangeCollection<TransactionSummaryItemModel> allTransactions))
            {
                // If even one item is a centre, the whole list is treated as a centre selection.
                IsCenterSelected = allTransactions.Any(a => a.IsCenter);

                if (IsCenterSelected)
                {
                    // An item whose Id equals centreId is expected here, because the next line
                    // reads its CentreName directly.
                    SelectedCenterOrTransactions = allTransactions.FirstOrDefault(a => a.Id == centreId);

                    CentreName = SelectedCenterOrTransactions.CentreName;

                    // Both requests run together, and GetSelectedCentreDetail updates this same
                    // SelectedCenterOrTransactions object.
                    await Task.WhenAll(GetSelectedCentreDetail(SelectedCenterOrTransactions),
                        GetDefaultCentrePaymentMethods());
                }
                else
                {
                    // In the transaction path the match is by transactionSummariesId, not by
                    // centreId.
                    SelectedCenterOrTransactions = allTransactions.FirstOrDefault(a => a.Id.Equals(transactionSummariesId));

                    var selectedCentreTransaction = SelectedCenterOrTransactions.CentreTransactions.Where(ctt => ctt.IsSelected);

                    // A single selected transaction supplies its own centre name; zero or several
                    // fall back to the summary's name. For example, two ticked rows show the
                    // summary's CentreName.
                    CentreName = selectedCentreTransaction.Count() == 1 ? selectedCentreTransaction.FirstOrDefault()?.CentreTransaction?.CentreName : SelectedCenterOrTransactions.CentreName;

                    // The query is lazy, so it is enumerated inside
                    // GetMultipleTransactionsSelectedCentreDetail against the IsSelected flags at
                    // that time.
                    var allCentreTransactionIds = SelectedCenterOrTransactions.CentreTransactions.Where(ct => ct.IsSelected).Select(ct => ct.CentreTransaction.TransactionSummary.TransactionId);

                    await Task.WhenAll(GetMultipleTransactionsSelectedCentreDetail(allCentreTransactionIds, cancellationToken),
                        GetDefaultCentrePaymentMethods());
                }
            }

            // This runs after either branch finishes, and also when no transactions were passed.
            await GetAddressDetails(cancellationToken);
        }

        /// <summary>
        /// Load the page data from the deep link parameters
        /// </summary>
        /// <param name="parameters">INavigationParameters</param>
        /// <returns>Returns the Task</returns>
        private async Task LoadDeepLinkParameters(INavigationParameters parameters)
        {
            await InitializeDeepLinkParameters(parameters);

            // The discard means the method returns without waiting for the loader to hide.
            _ = ShowLoader(false);
        }

        /// <summary>
        /// Get TransactionSummary For the Selected Centre
        /// </summary>
        /// <param name="selectedInvoiceIds">Comma separated Invoice Ids</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Returns the Task</returns>
        private async Task GetTransactionSummaryForSelectedCentre(string selectedInvoiceIds, CancellationToken cancellationToken)
        {
            // For example, "A,B" gives ["A","B"]; there is no trimming, so "A, B" gives " B".
            var invoiceIds = selectedInvoiceIds.Split(',').ToList();

            // The request uses centreId, not the invoice ids, which are only used to build the
            // per-transaction models below.
            var serviceResponse = await ProcessRequest(() => invoicesAndTransactionsService.GetTransactionSummaryForSelectedCentreAsync(centreId, cancellationToken), shouldShowLoader: false, checkForConnectivity: false);

            // A null Data makes the nullable Any() null, GetValueOrDefault turns that into false,
            // and nothing is loaded.
            if (serviceResponse.IsSuccessful && (serviceResponse.Data?.Any()).GetValueOrDefault())
            {
                var transactionItem = serviceResponse.Data.FirstOrDefault();

                if (transactionItem != null)
                {
                    transactionItem.FormatedPrice = transactionItem.SumPrice.ToPriceFormat(transactionItem.Currency,Translator);

                    var centreTransactions = await GetCentreTransactionItemModels(invoiceIds, cancellationToken);

                    // Only the first returned item's summaries are used.
                    var transactionSummaries = new List<TransactionSummaryItemModel>(TransactionsMapper.ToTransactionSummaryItemModels(transactionItem.TransactionSummaries));

                    foreach (var transactionSummary in transactionSummaries)
                    {
                        // Each summary gets only the centre transactions whose TransactionId
                        // equals its own Id, and every summary is marked selected.
                        transactionSummary.CentreTransactions = new ObservableRangeCollection<CentreTransactionItemModel>(centreTransactions.Where(ct => ct.CentreTransaction.TransactionSummary.TransactionId == transactionSummary.Id));

                        transactionSummary.IsSelected = true;
                    }

                    // If no summary matches transactionSummariesId, CentreName and the detail
                    // requests are left untouched.
                    SelectedCenterOrTransactions = transactionSummaries.Find(ts => ts.Id.Equals(transactionSummariesId));

                    if (SelectedCenterOrTransactions != null)
                    {
                        CentreName = SelectedCenterOrTransactions.CentreName;

                        await Task.WhenAll(GetMultipleTransactionsSelectedCentreDetail(invoiceIds, cancellationToken),
                            GetDefaultCentrePaymentMethods());
                    }
                }
            }
        }

        /// <summary>
        /// Get Selected Centre Details
        /// </summary>
        /// <param name="transactionSummaryItemModel">Transaction Summary Item Model</param>
        /// <returns>Returns the task</returns>
        private async Task GetSelectedCentreDetail(TransactionSummaryItemModel transactionSummaryItemModel)
        {
            // This loads balances for the whole customer; the matching centre is picked below.
            var centreCardDetailsResponse = await ProcessRequest(() => invoicesAndTransactionsService.GetCentreOnlineBalanceAsync(CustomerId), checkForConnectivity: false);

            if (centreCardDetailsResponse.IsSuccessful && centreCardDetailsResponse.Data.Any())
            {
                // Cards with null or empty CentreTransactions are dropped first, so a matching
                // centre with no transactions counts as not found.
                var centreCard = centreCardDetailsResponse.Data.Where(c => c.CentreTransactions != null && c.CentreTransactions.Any()).FirstOrDefault(a => a.CentreId == transactionSummaryItemModel.Id);

                if (centreCard != null)
                {
                    // One-off charges must also match the voucher code. Other charges take the
                    // first non-one-off transaction, whatever its voucher.
                    var centreTransaction = centreCard.CentreTransactions.FirstOrDefault(a => a.IsOneOffJourneyPartCharge == transactionSummaryItemModel.IsOneOffCharge && (!transactionSummaryItemModel.IsOneOffCharge || transactionSummaryItemModel.VoucherCode == a.VoucherCode));

                    if (centreTransaction != null)
                        transactionSummaryItemModel.Amount = centreTransaction.Amount;

                    // This is written even when no matching transaction sets Amount.
                    SelectedCenterOrTransactions.TransactionSummaryId = centreCard.TransactionSummaryId;

                    // If TransactionItem is null, ServiceCurrency becomes null.
                    ServiceCurrency = TransactionItem?.Currency;
                }
            }
        }

        /// <summary>
        /// Get Default Centre Payment Methods
        /// </summary>
        /// <returns>Returns the Task</returns>
        private async Task GetDefaultCentrePaymentMethods()
        {
            var centrePaymentMethodsResponse = await ProcessRequest(() => orderManagementService.GetCentreDefaultPaymentMethodsAsync(), shouldShowLoader: true, checkForConnectivity: false);

            if (centrePaymentMethodsResponse.IsSuccessful && centrePaymentMethodsResponse.Data != null)
            {
                // If the list holds no card method, the field becomes null; a failed request
                // leaves its previous value.
                defaultCentrePaymentMethod = centrePaymentMethodsResponse.Data.FirstOrDefault(a => a.CentreDefaultPaymentMethodEnums == CentreDefaultPaymentMethodEnums.Card);
            }
        }

        /// <summary>
        /// Get the first Centre Default Payment Method
        /// </summary>
        /// <returns>Returns the Task</returns>
        private async Task GetCentreDefaultPaymentMethod()
        {
            var centrePaymentMethodsResponse = await ProcessRequest(() => orderManagementService.GetCentreDefaultPaymentMethodsAsync(), shouldShowLoader: true, checkForConnectivity: false);

            if (centrePaymentMethodsResponse?.IsSuccessful == true)
            {
                // Unlike GetDefaultCentrePaymentMethods, this takes the first method of any type.
                defaultCentrePaymentMethod = centrePaymentMethodsResponse.Data?.FirstOrDefault();
            }
        }
    }
}
