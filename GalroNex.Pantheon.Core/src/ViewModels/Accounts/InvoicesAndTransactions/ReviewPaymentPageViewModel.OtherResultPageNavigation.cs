/*
 * Finishes the review-payment flow: it decides whether the user must first add a card, checks the
 * billing address for credit cards, runs the payment and opens the result page. PayAsync enters
 * through AddBillingAddressParametersAsync, which either sends the user to the missing-address
 * page or calls ProcessTransactionAndNavigateToResultPage. ApplyInnerParametersAsync takes values
 * handed back by other pages, replaces PaymentMethod, and can start the payment itself when asked.
 * FetchAllSelectedCenterTransactionsForGivenDateRange starts one transactions request per start
 * date, runs them together and merges the results. NavigateToReplaceCardAsync writes the current
 * centre onto PaymentMethod before opening the replace-payment page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.General.Constants;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.FinancialOverview;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using Refit;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Exceptions are logged and not rethrown, so callers never see a failure; the finally
        /// block hides the loader on every path, including the early return to the add-card page.
        /// </summary>
        private async Task ProcessTransactionAndNavigateToResultPage()
        {
            try
            {
                // Only the first centre transaction supplies the account id; it is null if the
                // list is empty or any link in the chain is missing.
                int? financialAccountId = SelectedCenterOrTransactions.CentreTransactions?.FirstOrDefault()
                    ?.CentreTransaction?.FinancialAccount?.FinancialAccountId;

                // The short-circuit matters: when there are no saved methods, PaymentMethod is
                // never read.
                if (_paymentMethods.IsNullOrEmpty() || PaymentMethod.PaymentType == PaymentType.BankTransferNotForDD)
                {
                    ShowLoader(false);

                    // FinancialAccountId is passed only for a single selected centre. IsFirstCard
                    // is true when nothing is saved or no saved method is a credit card.
                    var parameters = new NavigationParameters
                    {
                        [Screens.IsFromReviewPayment] = true,
                        [Screens.CentreNumber] = SelectedCenterOrTransactions.CentreTransactionsCenterNumber,
                        [Screens.FinancialAccountId] = IsCenterSelected ? financialAccountId : null,
                        [Screens.IsFromSettings] = false,
                        [Screens.SelectedCenterTransactions] = SelectedCenterTransactions,
                        [Screens.IsPaymentFlow] = true,
                        [Screens.IsFirstCard] = _paymentMethods.IsNullOrEmpty() ||
                                                _paymentMethods.All(method => method.PaymentType != PaymentType.CreditCard)
                    };

                    await _paymentNavigationService.NavigateToAddCardPage(parameters, PaymentNavigationScenario.MakePayment, false, BillingAddressPageStatus.None);
                    return;
                }

                ShowLoader(true, Translator.Translate(StringConstants.ProcessingPayment));

                // The centre payment needs both a selected centre and an account id; a selected
                // centre with no id falls back to the all-centres payment.
                PaymentResponseCode responseCode = IsCenterSelected && financialAccountId.HasValue
                    ? await ProcessCentrePaymentAsync(financialAccountId.Value)
                    : await ProcessAllCentresPaymentAsync();

                NavigateToPaymentResultPage(responseCode);
            }
            catch (Exception exception)
            {
                _diagnosticsService.TrackError(exception);
            }
            finally
            {
                HideLoader(useBackgroundHub: false);
            }
        }

        private async Task PayAsync()
        {
            await AddBillingAddressParametersAsync();
        }

        private async Task RefreshPaymentMethodAsync()
        {
            await DeviceExtensions.InvokeOnMainThreadAsync(RefreshPaymentMethod);
        }

        private async Task ApplyInnerParametersAsync(INavigationParameters innerParameters)
        {
            // The centre name and the first entry of CentreNumber are copied only for
            // non-bank-transfer methods; a CentreNumber of ["1024"] gives SubLocationNumber 1024,
            // and a non-numeric entry makes int.Parse throw.
            if (innerParameters.TryGetValue(Screens.SelectedPaymentMethod, out PaymentItemViewModel? paymentMethod))
            {
                PaymentMethod = paymentMethod;

                if (PaymentMethod.PaymentType != PaymentType.BankTransferNotForDD && _sameCentreDifferentPaymentMethods != null)
                {
                    PaymentMethod.SubLocationName = _sameCentreDifferentPaymentMethods.CentreName;
                    PaymentMethod.SubLocationNumber = int.Parse(_sameCentreDifferentPaymentMethods.CentreNumber.First());
                }
            }

            // Because this check runs after the previous one, a non-null SelectedCard replaces any
            // method applied from SelectedPaymentMethod.
            if (innerParameters.TryGetValue(Screens.SelectedCard, out PaymentCard? paymentCard))
            {
                if (paymentCard != null)
                {
                    PaymentMethod = new PaymentItemViewModel(paymentCard, Translator);
                }
            }

            // The payment runs only after PaymentMethod has been updated, so it uses the method
            // just returned.
            if (innerParameters.TryGetValue(Screens.ProcessPayment, out bool processPayment) && processPayment)
            {
                await ProcessTransactionAndNavigateToResultPage();
            }

            OnPropertyChanged(nameof(PaymentMethod));
        }

        /// <summary>
        /// Every request is started before any is awaited, so they run concurrently; if any of them
        /// fails, WhenAll rethrows. An empty startDates gives an empty list. Results keep the order
        /// of startDates, and responses with no results are skipped.
        /// </summary>
        public async Task<List<CentreTransactionItemModel>> FetchAllSelectedCenterTransactionsForGivenDateRange(List<string> startDates, CancellationToken cancellationToken)
        {
            List<CentreTransactionItemModel> selectedCenterTransactions = new();

            List<Task<ResponseData<PagedList<CentreTransaction>>>>? transactionList = new();

            foreach (string? startDate in startDates)
            {
                TransactionsRequest transactionRequest = GetTransactionsRequest(startDate);
                Task<ResponseData<PagedList<CentreTransaction>>> transactionTask = _transactionService
                    .GetTransactions(transactionRequest, cancellationToken);

                transactionList.Add(transactionTask);
            }

            await Task.WhenAll(transactionList);

            // The tasks have already finished here, so reading Result does not block.
            foreach (Task<ResponseData<PagedList<CentreTransaction>>>? trans in transactionList.Where(
            trn => trn.Result.Data.Results.Count > 0))
            {
                selectedCenterTransactions.AddRange(
                TransactionsMapper.ToCentreTransactionItemModels(
                    trans.Result.Data.Results));
            }

            return selectedCenterTransactions;
        }

        /// <summary>
        /// Only credit cards go through the billing-address check; other types pay at once. If the
        /// options request is unsuccessful, nothing else happens: no payment and no navigation.
        /// </summary>
        private async Task AddBillingAddressParametersAsync()
        {
            ResponseData<PaymentCardAddressOptions>? paymentCardOptionsResponse = null;

            if (PaymentMethod.PaymentType == PaymentType.CreditCard)
            {
                ShowLoader(true, Translator.Translate(StringConstants.ProcessingPayment));

                paymentCardOptionsResponse = await ProcessRequest(GetCardAddressOptionsAsync);

                // The loader is hidden before any navigation; the payment path shows it again with
                // its own message.
                HideLoader(useBackgroundHub: false);

                if (paymentCardOptionsResponse.IsSuccessful)
                {
                    // The user goes to the address page only when an address is required and not
                    // yet given; otherwise the payment proceeds. The page title depends on whether
                    // one centre or all centres are being paid.
                    if (paymentCardOptionsResponse.Data!.IsBillingAddressInfoRequired &&
                          !paymentCardOptionsResponse.Data.IsBillingAddressInfoProvided)
                    {
                        await NavigationService.NavigateAsync<AddMissingCardBillingAddressPageViewModel>(new NavigationParameters
                        {
                            {Screens.TransactionsInDraft, _transactionInDraftId},
                            {Screens.PageTitle, IsCenterSelected ? Translator.Translate(StringConstants.AddBillingAddress,letterCase: LetterCase.Sentence) :
                            Translator.Translate(StringConstants.AddBillingAddressForAllCenters, letterCase: LetterCase.Sentence) }
                        });
                    }
                    else
                    {
                        await ProcessTransactionAndNavigateToResultPage();
                    }
                }

                paymentCardOptionsResponse = null;
            }
            else
            {
                await ProcessTransactionAndNavigateToResultPage();
            }
        }

        /// <summary>
        /// The current centre is stamped onto PaymentMethod first, so the same-centre check below
        /// compares against that centre number.
        /// </summary>
        public async Task NavigateToReplaceCardAsync()
        {
            if (PaymentMethod != null)
            {
                PaymentMethod.SubLocationName = SelectedCenterOrTransactions.CentreName;
                PaymentMethod.SubLocationNumber = SelectedCenterOrTransactions.CentreTransactionsCenterNumber;
            }

            bool hasAddedSameCentre = false;

            if (_sameCentreDifferentPaymentMethods != null && PaymentMethod != null)
            {
                // The number is compared as a string: a SubLocationNumber of 1024 matches a "1024"
                // entry in CentreNumber.
                hasAddedSameCentre = _sameCentreDifferentPaymentMethods.CentreNumber.Any(x => x == PaymentMethod.SubLocationNumber.ToString());
            }

            var parameters = new NavigationParameters
                {
                    {Screens.SelectedPaymentMethod, PaymentMethod},
                    {Screens.IsReplaceCard, true},
                    {Screens.ShowLoader, false},
                    {Screens.CentreNumber, SelectedCenterOrTransactions.CentreTransactionsCenterNumber},
                    {Screens.PaymentListType, PaymentMethodsListType.AllSubLocations},
                    {Screens.IsSameCentreDifferentPaymentMethods,hasAddedSameCentre }
                };

            await NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(parameters);
        }

    }
}
