/*
 * Completes payment for the selected centre transactions and supports it with lookup, filter and
 * price helpers. CompletePayment loads card address options for PaymentMethod and records whether
 * payment was already taken, using a six-month query of unpaid transactions. It then submits the
 * payment through accountService, reloads coupons, and either raises a coupons-removed event,
 * navigates onward, shows an alert or clears cached state. GetCentreTransactionItemModel builds
 * selected item models from the same query, filtered to given references. The other helpers format
 * prices, choose local or base amounts by sre, fetch centre payment methods, and test a payment
 * method against sqz or sqy.
 */
#nullable disable
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Configuration;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Managers.Http.Abstractions;
using GalroNex.Pantheon.Core.Managers.Sqlite.Abstractions;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Refit.Accounts.Abstractions;
using GalroNex.Pantheon.Api.Refit.Payment;
using GalroNex.Pantheon.Api.Refit.Transactions.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Authentication;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Common;
using MoneyFormatter = GalroNex.Pantheon.Core.Abstractions.Common.MoneyFormatter;
using GalroNex.Pantheon.Models.Extensions;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Models.Currency;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using static GalroNex.Pantheon.Core.Common.ConverterUtilities.EnumExtensions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Transactions.Payment.Info;
using GalroNex.Pantheon.Core.Common.ConverterUtilities;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Payment.Enum;
using GalroNex.Pantheon.Core.Abstractions.Loyalty;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;

public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
{
    private async Task CompletePayment()
    {
        // The whole flow runs inside ExecuteSafeOperationWithResult, and each early return ends it
        // without clearing the cached transactions or invoices.
        await ExecuteSafeOperationWithResult(async () =>
        {
            var paymentCardAddressResponse = await GetPaymentCardAddressOptions();

            // A failed address lookup is shown and stops the flow before any payment is sent. A
            // successful call with no data stops silently at the next check.
            if (!paymentCardAddressResponse.IsSuccessful)
            {
                ShowError(paymentCardAddressResponse);
                return;
            }

            if (paymentCardAddressResponse.Data == null)
            {
                return;
            }

            // This runs before CompletePaymentFlow, so the already-taken status reflects server
            // state before this payment is submitted.
            SetHasPaymentAlreadyBeenTakenStatus(GetListOfAllTransaksions(string.Empty));

            var paymentResponse = await accountService.CompletePaymentFlow(sqy,
                GetPaymentTransactionInformation(paymentCardAddressResponse.Data),
                SelectedCenterOrTransactions.CentreTransactionList,
                SelectedCenterOrTransactions.CentreTransactionsCurrency,
                SelectedCenterOrTransactions.CentreTransactionsCenterNumber);

            // Coupons are reloaded whatever the payment outcome, before the response is inspected.
            await GetCouponsViewModel.LoadAvailableCoupons();

            if (paymentResponse.IsSuccessful && paymentResponse.Data != null)
            {
                // If the status recorded before payment says it was already taken, the
                // coupons-removed event is raised instead of navigating.
                if (GetCouponsViewModel.ApplyCouponPageViewModel.HasPaymentAlreadyBeenTaken)
                {
                    GetCouponsViewModel.ApplyCouponPageViewModel.TriggerCouponsRemovedinBackendEvent();
                    return;
                }

                GoToNextPage(paymentResponse);
                return;
            }

            // Failed payments get the not-secure alert, so only a successful response with null
            // Data reaches the cache clearing below.
            if (!paymentResponse.IsSuccessful)
            {
                ShowNotSecureAlert(paymentResponse);
                return;
            }

            // Both caches are keyed by this view model's UniqueId.
            appStateStore.ClearPaymentTransactions(UniqueId);
            appStateStore.ClearInvoicesList(UniqueId);
        });
    }

    /// <summary>
    /// Builds the query shared by both callers: UnPaid and WaitingForPayment transactions from six
    /// months ago to now, first page, 10 per page. Called in mid-July, for example, it covers from
    /// mid-January, and only the first 10 results are returned.
    /// </summary>
    private TransactionsRequest GetListOfAllTransaksions(string coupon)
    {
        return new TransactionsRequest
        {
            PaymentStatuses = new List<InvoicePaymentStatus>
            {
                InvoicePaymentStatus.UnPaid,
                InvoicePaymentStatus.WaitingForPayment
            },
            FromDate = DateTime.UtcNow.AddMonths(-6),
            ToDate = DateTime.UtcNow,
            SearchText = coupon,
            Page = 1,
            PageSize = 10
        };
    }

    private async Task<List<CentreTransactionItemModel>> GetCentreTransactionItemModel(
        List<string> paymentReference,
        CancellationToken cancellationToken = default)
    {
        List<CentreTransactionItemModel> filteredList = new();
        // The same empty-search query as the payment flow is reused here.
        var response = await transactionService.ManageTransactions(GetListOfAllTransaksions(string.Empty), cancellationToken);

        if (response is { IsSuccessful: true, Data: not null })
        {
            // && binds tighter than ||, so each branch pairs the reference check with one status.
            // The result keeps only transactions whose reference is in paymentReference and whose
            // status is UnPaid or WaitingForPayment.
            filteredList = response.Data.Results.Where(transaction =>
                    paymentReference.Contains(transaction.TransactionReference) 
                    &&
                    transaction.PaymentStatus == InvoicePaymentStatus.UnPaid
                    ||
                    paymentReference.Contains(transaction.TransactionReference) 
                    &&
                    transaction.PaymentStatus == InvoicePaymentStatus.WaitingForPayment)
                .Select(transaction => new CentreTransactionItemModel
                {
                    CentreTransaction = transaction,
                    LoyaltRedeemableValue = loyaltyService.IsLoyaltyEnabled()
                        ? loyaltyService.GetRedeemedLoyaltyValue(transaction)
                        : 0,
                    IsSelected = true,
                    AreTransactionTransferable = SelectedCenterOrTransactions.AreTransferable,
                    CentreTransactionCurrency = SelectedCenterOrTransactions.CentreTransactionsCurrency
                })
                .ToList();

            return filteredList;
        }

        // A failed response with null Data matches both checks below, so it shows the error and
        // then the popup. A null response matches neither, and an empty list is returned either
        // way.
        if (response is { IsSuccessful: false })
        {
            ShowError(response);
        }

        if (response is { Data: null })
        {
            ShowErrorPopup();
        }

        return filteredList;
    }

    /// <summary>
    /// Recomputes all three formatted price strings in one step.
    /// </summary>
    private void UpdatePrices()
    {
        FormatedCenterBalancePrice = GetFormatedCenterBalancePrice();
        FormatedLocalCenterBalancePrice = GetFormatedLocalCenterBalancePrice();
        FormatedTotalPaymentPrice = GetFormatedTotalPaymentPrice();
    }

    private decimal? GetTransactionPriceAmount(CentreTransaction transaction)
    {
        // sre selects LocalPrice over Price; the result is null when that Amount is null.
        return sre ? transaction.LocalPrice.Amount : transaction.Price.Amount;
    }

    private async Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> GetAllCentresPaymentMethods()
    {
        // Returns the service response unchanged, including failures, so callers must check
        // IsSuccessful.
        var allCentrePaymentMethodsResponse = await accountService.GetDefaultCentresPaymentMethods();
        return allCentrePaymentMethodsResponse;
    }

    private async Task<ResponseData<PaymentCardAddressOptions>> GetPaymentCardAddressOptions()
    {
        var paymentCardAddressResponse = await accountService.GetPaymentCardAddressOptions(PaymentMethod.Id);
        return paymentCardAddressResponse;
    }

    private async Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> GetCentresDefaultPaymentMethods()
    {
        var centresDefaultPaymentMethodsResponse = await accountService.GetDefaultCentresPaymentMethods();
        return centresDefaultPaymentMethodsResponse;
    }

    private bool DecidePaymentMethodAvailableInCentre(GetPaymentMethodResponse paymentMethod)
    {
        // True only when a card exists and its available centre numbers contain sqz's first centre
        // number. When sqz is null, that number is null.
        return paymentMethod.PaymentCard != null &&
               paymentMethod.PaymentCard.AvailableCentreNumbers.ToList().Contains(sqz?.CentreNumber.First());
    }

    private bool DecideGetCentreDefaultPaymentMethod(GetPaymentMethodResponse paymentMethod)
    {
        // A null sqz or missing default payment method makes the right-hand side null, so the card
        // Id is compared with null.
        return paymentMethod.PaymentCard != null &&
               paymentMethod.PaymentCard.Id == sqz?.DefaultPaymentMethod?.PaymentMethodId;
    }

    private bool DecideCentreDefaultPaymentMethod(CentreDefaultPaymentMethods centreDefaultPaymentMethod)
    {
        // Parses the first centre number as an integer and compares it with the selected centre;
        // for example, "12" matches 12.
        return int.Parse(centreDefaultPaymentMethod.CentreNumber?.FirstOrDefault()) ==
               SelectedCenterOrTransactions.CentreTransactionsCenterNumber;
    }

    private bool DecidePaymentMethodTransaction(GetPaymentMethodResponse paymentMethod)
    {
        // Matches only when a card is present and its Id equals sqy.Id.
        return paymentMethod.PaymentCard != null && paymentMethod.PaymentCard.Id == sqy.Id;
    }

    private bool DecidePaymentMethodCentreDefaultPaymentMethod(string paymentMethod)
    {
        // Requires sqz to have a default payment method id and compares it with the currently
        // chosen PaymentMethod.Id.
        return sqz.DefaultPaymentMethod?.PaymentMethodId != null &&
               sqz.DefaultPaymentMethod.PaymentMethodId.Equals(PaymentMethod.Id);
    }
}
