/*
 * Reviews and confirms a payment for one centre, either its whole balance or a set of ticked
 * charges. The first initialisation takes the invoices page's summaries, applies the selection,
 * and then loads the centre's online balance and its payment cards in parallel. After both loads
 * finish, the formatted prices and the confirm command's state are updated on the main thread.
 * Confirming pays through the centre-balance service or the invoice service, runs a 3-D Secure
 * popup when the response carries a confirmation URL, records telemetry and shows a toast. Later
 * refreshes reuse the stored selection and do nothing until one exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using NLog;
using MoneyFormatter;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using ThreeDsParameterNames = GalroNex.Pantheon.Core.Common.ViewModels.Popups.ParameterNames;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Holds the ticked charges when individual transactions are paid. It is cleared and
        /// refilled on each applied selection, and stays empty for a whole-centre selection. It
        /// feeds the charges total and the invoice request, and on success it is returned to the
        /// previous page.
        /// </summary>
        private readonly ObservableCollection<CentreTransaction> centreTransactions =
            new ObservableCollection<CentreTransaction>();

        private readonly ITransactionsRemoteService transactionsRemoteService;
        private readonly ICentreBalanceRemoteService centreBalanceRemoteService;
        private readonly IPaymentRemoteService paymentRemoteService;
        private readonly ITelemetryService telemetryService;
        private readonly IAddCardCoordinator addCardCoordinator;
        /// <summary>
        /// Read once at construction; a missing UI configuration counts as disabled. It decides
        /// whether the card list request asks for All cards or Company cards only.
        /// </summary>
        private readonly bool isPersonalPaymentCardsEnabled;

        /// <summary>
        /// Null until ApplySelection finds a summary. While it is null, RefreshPageAsync returns
        /// before loading anything.
        /// </summary>
        private TransactionSummaryItemModel selectedCenterOrTransactions;
        /// <summary>
        /// Only the first balance in the service response is kept here.
        /// </summary>
        private CentreOnlineBalance centerSelectedFetched;
        private PaymentItemViewModel paymentMethod;
        private CentreDefaultPaymentMethods centreDefaultPaymentMethod;
        /// <summary>
        /// Only cards with a non-null PaymentCard are kept here. It stays null until the first
        /// successful load, and a later failed load leaves the previous list in place.
        /// </summary>
        private IEnumerable<GetPaymentMethodResponse> paymentMethods;
        /// <summary>
        /// Copied from the selection; used to format charge totals and the zero balance shown
        /// before any balance arrives.
        /// </summary>
        private Currency currency;
        /// <summary>
        /// The fetched balance's local currency, or null when the centre has none.
        /// </summary>
        private Currency localisedCurrency;
        private bool isCenterSelected;
        /// <summary>
        /// True only for a whole-centre selection whose balance has a local currency. It switches
        /// the total's title and the currency used to format the total.
        /// </summary>
        private bool isPayingLocalisedCurrency;
        private string centreName;
        private string countryIsoCode;
        private string deepLinkBookingReference;
        private string formatedCenterBalancePrice;
        private string formatedLocalCenterBalancePrice;
        private string formatedTotalPaymentPrice;

        public ReviewPaymentPageViewModel(IBaseService baseService,
            ITransactionsRemoteService transactionsRemoteService, ICentreBalanceRemoteService centreBalanceRemoteService,
            IPaymentRemoteService paymentRemoteService, ITelemetryService telemetryService,
            IAddCardCoordinator addCardCoordinator, IUiConfigurationRemoteService uiConfigurationRemoteService)
            : base(baseService)
        {
            this.transactionsRemoteService = transactionsRemoteService;
            this.centreBalanceRemoteService = centreBalanceRemoteService;
            this.paymentRemoteService = paymentRemoteService;
            this.telemetryService = telemetryService;
            this.addCardCoordinator = addCardCoordinator;
            // A null UI configuration leaves personal cards disabled.
            this.isPersonalPaymentCardsEnabled = uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;

            // The can-execute delegate reads CanExecuteCompletePaymentCommand. RefreshPageAsync
            // raises RaiseCanExecuteChanged after loading so that the button re-evaluates.
            this.ConfirmPayCommand = new CustomAsyncCommand(this.ConfirmPayAsync, () => this.CanExecuteCompletePaymentCommand);
            this.AddOrChangePaymentCardCommand = new CustomAsyncCommand(this.AddOrChangePaymentCardAsync);
        }

        public IAsyncCommand ConfirmPayCommand { get; }

        public IAsyncCommand AddOrChangePaymentCardCommand { get; }

        public PaymentItemViewModel PaymentMethod
        {
            get => this.paymentMethod;
            set
            {
                // CanExecuteCompletePaymentCommand depends on the card and its expiry, so bindings
                // to it are refreshed whenever the card changes.
                if (this.SetProperty(ref this.paymentMethod, value))
                {
                    this.OnPropertyChanged(nameof(this.CanExecuteCompletePaymentCommand));
                }
            }
        }

        public bool IsCenterSelected
        {
            get => this.isCenterSelected;
            set => this.SetProperty(ref this.isCenterSelected, value);
        }

        public CentreOnlineBalance CenterSelectedFetched
        {
            get => this.centerSelectedFetched;
            set
            {
                // TotalAmount reads this balance in whole-centre mode, so dependent bindings are
                // raised here. The formatted strings themselves are stored values that only
                // UpdatePrices recomputes.
                if (this.SetProperty(ref this.centerSelectedFetched, value))
                {
                    this.OnPropertyChanged(nameof(this.TotalAmount));
                    this.OnPropertyChanged(nameof(this.FormatedTotalPaymentPrice));
                    this.OnPropertyChanged(nameof(this.FormatedCenterBalancePrice));
                    this.OnPropertyChanged(nameof(this.FormatedLocalCenterBalancePrice));
                    this.OnPropertyChanged(nameof(this.FormatedTotalPaymentPrice));
                }
            }
        }

        public ObservableCollection<CentreTransaction> SelectedCenterTransactions => this.centreTransactions;

        public TransactionSummaryItemModel SelectedCenterOrTransactions
        {
            get => this.selectedCenterOrTransactions;
            set
            {
                if (this.SetProperty(ref this.selectedCenterOrTransactions, value))
                {
                    this.OnPropertyChanged(nameof(this.TotalAmount));
                    this.OnPropertyChanged(nameof(this.FormatedTotalPaymentPrice));
                    // Caches the selection's currency for later price formatting.
                    this.currency = this.selectedCenterOrTransactions.Currency;
                }
            }
        }

        public string DefaultNoCardPlaceholder => this.GetDefaultCardPlaceholder();

        /// <summary>
        /// Recomputed on every read from the balance or the charge list, so it is never stale, but
        /// it raises no change notification by itself.
        /// </summary>
        public decimal? TotalAmount => this.GetTotalPaymentAmount();

        public string FormatedCenterBalancePrice
        {
            get => this.formatedCenterBalancePrice;
            set => this.SetProperty(ref this.formatedCenterBalancePrice, value);
        }

        public string FormatedLocalCenterBalancePrice
        {
            get => this.formatedLocalCenterBalancePrice;
            set => this.SetProperty(ref this.formatedLocalCenterBalancePrice, value);
        }

        public string FormatedTotalPaymentPrice
        {
            get => this.formatedTotalPaymentPrice;
            set => this.SetProperty(ref this.formatedTotalPaymentPrice, value);
        }

        /// <summary>
        /// A null total fails the pattern "is &gt; 0", so the command stays disabled until an
        /// amount is known. For example, a total of 0 or a null balance keeps it off, and so does
        /// an expired card.
        /// </summary>
        public bool CanExecuteCompletePaymentCommand =>
            !this.IsBusy &&
            !this.IsLoading &&
            this.PaymentMethod != null &&
            !this.PaymentMethod.IsExpired &&
            this.TotalAmount is > 0;

        public string TotalTitle => this.isPayingLocalisedCurrency
            ? this.Translator[LocalizedKeys.LocafyTotal]
            : this.Translator[LocalizedKeys.Total];

        public string CentreName
        {
            get => this.centreName;
            set => this.SetProperty(ref this.centreName, value);
        }

        public string CountryIsoCode
        {
            get => this.countryIsoCode;
            set => this.SetProperty(ref this.countryIsoCode, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            try
            {
                await base.InitializeAwareAsync(navigationParameters).ConfigureAwait(false);
                await this.PopulateDataViewModelAsync(navigationParameters).ConfigureAwait(false);
            }
            finally
            {
                // Cleared in finally so that a failed population still ends the loading state,
                // which CanExecuteCompletePaymentCommand also checks.
                this.IsLoading = false;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken).ConfigureAwait(false);
            // The refresh is called without parameters, so returning from the add-card or
            // replace-card pages reloads the balance and cards for the existing selection without
            // reapplying it.
            await this.RefreshPageAsync().ConfigureAwait(false);
        }

        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // Returns true and stores the reference only when it is present and non-empty;
            // otherwise it returns false and nothing is stored.
            if (navigationParameters.TryGetValue(ParameterKeys.BookingReference,
                    out string bookingReferenceFromDeepLink) &&
                !bookingReferenceFromDeepLink.IsNullOrEmpty())
            {
                this.deepLinkBookingReference = bookingReferenceFromDeepLink;
                return Task.FromResult(true);
            }

            return Task.FromResult(false);
        }

        private async Task PopulateDataViewModelAsync(INavigationParameters navigationParameters)
        {
            // Busy is reset on dispose so a failed refresh does not leave the confirm command
            // permanently disabled.
            using (this.Busy())
            {
                // No cancellation token is passed, so the initial load cannot be cancelled from
                // here.
                await this.RefreshPageAsync(navigationParameters, CancellationToken.None).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The first navigation passes the invoices page's summaries: a whole selected centre pays
        /// its balance, otherwise the ticked charges of one centre are paid. Later refreshes (back
        /// from adding or changing a card) reload the balance and the cards for that selection.
        /// </summary>
        private async Task RefreshPageAsync(INavigationParameters navigationParameters = null,
            CancellationToken cancellationToken = default)
        {
            if (navigationParameters != null)
            {
                // The selection is only reapplied when parameters are passed, which happens on the
                // initial load.
                this.ApplySelection(navigationParameters);
            }

            if (this.SelectedCenterOrTransactions == null)
            {
                return;
            }

            // Balance and cards load concurrently. Each one writes its own fields, and both must
            // finish before prices and command state are updated.
            await Task.WhenAll(this.LoadCentreBalanceAsync(cancellationToken),
                this.LoadPaymentMethodsAsync(cancellationToken)).ConfigureAwait(false);

            // Formatted prices are bound properties, and TotalAmount needs the balance while the
            // command needs the card, so both are updated here after both loads.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                this.UpdatePrices();
                this.ConfirmPayCommand.RaiseCanExecuteChanged();
                return Task.CompletedTask;
            }).ConfigureAwait(false);
        }

        private void ApplySelection(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParameterConstants.CountryIsoCode, out string isoCode))
            {
                this.CountryIsoCode = isoCode;
            }

            // Missing or null summaries return early, leaving any earlier selection, charges and
            // centre name untouched.
            if (!navigationParameters.TryGetValue(NavigationParameterConstants.TransactionSummaryItems,
                    out IEnumerable<TransactionSummaryItemModel> summaries) || summaries == null)
            {
                return;
            }

            // A whole-centre selection wins over individually ticked charges, as on the invoices page.
            TransactionSummaryItemModel selectedCentre = summaries.FirstOrDefault(s => s.IsSelected);
            // For example, with summary A having one ticked charge and summary B having IsSelected
            // set, B is chosen: whole-centre mode applies and the charge list stays empty.
            TransactionSummaryItemModel selection = selectedCentre ??
                summaries.FirstOrDefault(s => s.CentreTransactions?.Any(t => t.IsSelected) == true);

            if (selection == null)
            {
                // With nothing ticked anywhere, the previous state, including IsCenterSelected, is
                // kept.
                return;
            }

            this.IsCenterSelected = selectedCentre != null;
            // Clearing before refilling keeps repeated selections from duplicating charges.
            this.centreTransactions.Clear();

            if (!this.IsCenterSelected)
            {
                // This branch is only reached when the selection came from the second search. That
                // search required a non-null CentreTransactions with at least one ticked item, so
                // the list here is not null.
                foreach (CentreTransactionItemModel item in selection.CentreTransactions.Where(t => t.IsSelected))
                {
                    this.centreTransactions.Add(item.CentreTransaction);
                }
            }

            // Set after the charge list is filled, so the TotalAmount notifications it raises
            // already see the new charges.
            this.SelectedCenterOrTransactions = selection;
            // Falls back to the centre name on the summary when the item has none.
            this.CentreName = selection.CentreName ?? selection.TransactionSummary?.CentreName;
        }

        private async Task LoadCentreBalanceAsync(CancellationToken cancellationToken)
        {
            // Every centre number of the summary is sent, though only the first balance in the
            // reply is used below.
            int[] centreNumbers = this.SelectedCenterOrTransactions.TransactionSummary.CentreNumbers.ToArray();
            ResponseData<IEnumerable<CentreOnlineBalance>> response = await this.ProcessRequest(() =>
                this.centreBalanceRemoteService.GetCentreOnlineBalance(centreNumbers, cancellationToken)).ConfigureAwait(false);

            if (!response.IsSuccessful)
            {
                // On failure, the previous balance, local currency and title stay as they were.
                return;
            }

            // Only the first centre balance returned is used; a local currency means the centre
            // balance is paid in it.
            CentreOnlineBalance centreBalance = response.Data?.FirstOrDefault();
            this.localisedCurrency = centreBalance?.LocalCentreCurrency;
            // For a charge selection, a local currency is still recorded, but the flag stays
            // false, so charges are formatted in the selection's currency.
            this.isPayingLocalisedCurrency = this.IsCenterSelected && this.localisedCurrency != null;
            this.CenterSelectedFetched = centreBalance;
            // TotalTitle depends on a plain field, so it is raised by hand after that field
            // changes.
            this.OnPropertyChanged(nameof(this.TotalTitle));
        }

        private async Task LoadPaymentMethodsAsync(CancellationToken cancellationToken)
        {
            int centreNumber = this.SelectedCenterOrTransactions.CentreTransactionsCenterNumber;
            var request = new GetPaymentMethodsRequest
            {
                ListType = this.isPersonalPaymentCardsEnabled ? PaymentMethodsListType.All : PaymentMethodsListType.Company,
                CentreNumbers = new List<int> { centreNumber }
            };

            Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> methodsTask =
                this.ProcessRequest(() => this.paymentRemoteService.GetPaymentMethods(request, cancellationToken));
            Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> defaultsTask =
                this.ProcessRequest(() => this.paymentRemoteService.GetDefaultCentresPaymentMethods(cancellationToken));
            // Both card requests run concurrently, and each result is checked separately, so one
            // can succeed while the other fails.
            await Task.WhenAll(methodsTask, defaultsTask).ConfigureAwait(false);

            if (methodsTask.Result.IsSuccessful)
            {
                // Null data on a successful response gives an empty list. An empty list then leads
                // AddOrChangePaymentCardAsync to the add-card flow.
                this.paymentMethods = methodsTask.Result.Data?.Where(m => m.PaymentCard != null).ToList()
                    ?? new List<GetPaymentMethodResponse>();
            }

            if (defaultsTask.Result.IsSuccessful)
            {
                // The default entry is found by testing whether its CentreNumber contains the text
                // of this centre's number, for example "12" for centre 12.
                this.centreDefaultPaymentMethod = defaultsTask.Result.Data?.FirstOrDefault(d =>
                    d.CentreNumber?.Contains(centreNumber.ToString()) == true);
            }

            // The centre's default card comes first, so a card just made default on the replace
            // page is picked up; then the card already shown, then the first card offered.
            string defaultId = this.centreDefaultPaymentMethod?.DefaultPaymentMethod?.PaymentMethodId;
            // Given cards A, B and C, a default id of "B" and A currently shown, B is chosen. With
            // no matching default, A stays; if A is also gone, the first card is used. The result
            // is null when there are no cards.
            GetPaymentMethodResponse chosen = this.paymentMethods?.FirstOrDefault(m => defaultId != null && m.PaymentCard.Id == defaultId)
                ?? this.paymentMethods?.FirstOrDefault(m => m.PaymentCard.Id == this.PaymentMethod?.Id)
                ?? this.paymentMethods?.FirstOrDefault();

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // A new item view model wraps the chosen card on every refresh, and a null card
                // clears the selection.
                this.PaymentMethod = chosen == null ? null : new PaymentItemViewModel(chosen.PaymentCard, this.Translator);
                // The placeholder text depends on whether a card is set.
                this.OnPropertyChanged(nameof(this.DefaultNoCardPlaceholder));
                return Task.CompletedTask;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Pays the centre balance or the selected charges with the chosen card, runs the 3-D
        /// Secure challenge when the bank asks for one, shows the outcome and, on success, goes back
        /// to the invoices page with the paid charges.
        /// </summary>
        private async Task ConfirmPayAsync()
        {
            // Checked again because the method can run even if the command's can-execute state is
            // stale.
            if (!this.CanExecuteCompletePaymentCommand)
            {
                return;
            }

            PaymentResponseCode responseCode;

            // The loader and busy scope cover the payment call, any 3-D Secure popup and the
            // status lookup. The loader is hidden in finally even when the payment throws.
            using (this.Busy())
            {
                this.ShowLoader(true);

                try
                {
                    // The request is built at the moment of the call from the current card and
                    // selection.
                    ResponseData<IEnumerable<PaymentResponse>> result = this.IsCenterSelected
                        ? await this.ProcessRequest(() => this.centreBalanceRemoteService.PayCentreBalance(this.CreatePayCentreBalanceRequest()))
                        : await this.ProcessRequest(() => this.transactionsRemoteService.PayInvoices(this.CreatePayInvoicesRequest()));

                    responseCode = await this.GetPaymentResultAsync(result);
                }
                finally
                {
                    this.HideLoader();
                }
            }

            // Sends the flow ("Centre" or "Transactions") and the result code's name.
            this.telemetryService.TrackAnalyticsEvent("ReviewPayment", new Dictionary<string, string>
            {
                ["Flow"] = this.IsCenterSelected ? "Centre" : "Transactions",
                ["Result"] = responseCode.ToString()
            });

            // Only some codes produce a toast; see ShowResultToast.
            this.ShowResultToast(responseCode);

            if (responseCode == PaymentResponseCode.Success)
            {
                // Goes back only on success, passing the paid charges. In whole-centre mode this
                // list is empty.
                await this.NavigationService.NavigateBackAsync(new NavigationParameters
                {
                    [NavigationParameterConstants.ReopenPopup] = this.SelectedCenterTransactions.ToList()
                });
            }
        }

        private PayCentreBalanceRequest CreatePayCentreBalanceRequest()
        {
            return new PayCentreBalanceRequest
            {
                CentreNumber = this.SelectedCenterOrTransactions.CentreTransactionsCenterNumber,
                PaymentCardId = int.TryParse(this.PaymentMethod.Id, out int cardId) ? cardId : (int?)null,
                FinancialAccountId = this.SelectedCenterOrTransactions.CentreTransactions?.FirstOrDefault()
                    ?.CentreTransaction?.FinancialAccount?.FinancialAccountId ?? 0
            };
        }

        private PayInvoicesRequest CreatePayInvoicesRequest()
        {
            return new PayInvoicesRequest
            {
                InvoiceIds = this.SelectedCenterTransactions
                    .Select(t => int.TryParse(t.Id, out int id) ? id : (int?)null)
                    .Where(id => id.HasValue).Select(id => id.Value).ToList(),
                InvoiceNumbers = this.SelectedCenterTransactions.Select(t => t.DisplayReference).ToList(),
                CentreNumber = this.SelectedCenterOrTransactions.CentreTransactionsCenterNumber,
                PaymentCardId = int.TryParse(this.PaymentMethod.Id, out int cardId) ? cardId : (int?)null
            };
        }

        private async Task<PaymentResponseCode> GetPaymentResultAsync(ResponseData<IEnumerable<PaymentResponse>> result)
        {
            // A failed or empty response maps to UnknownError.
            PaymentResponse paymentResponse = result.IsSuccessful ? result.Data?.FirstOrDefault() : null;
            if (paymentResponse == null)
            {
                return PaymentResponseCode.UnknownError;
            }

            // With no confirmation URL, no challenge is needed and the service's code is returned
            // directly.
            if (string.IsNullOrWhiteSpace(paymentResponse.ConfirmationUrl))
            {
                return paymentResponse.ResponseCode;
            }

            // The bank asks for a 3-D Secure check: the popup answers true or false when finished
            // and null when the user leaves it; the final code is then read back by request id.
            var challengeParameters = new NavigationParameters
            {
                [ThreeDsParameterNames.ThreeDSChallengeUrlParameter] = paymentResponse.ConfirmationUrl
            };
            bool? challengeResult = await this.PopupService
                .ShowPopupWithResult<ThreeDsChallengePopupPageViewModel, bool?>(challengeParameters);

            PaymentResponseCode? responseCode = null;
            // The status is looked up only when the popup finished with a result and a positive
            // request id exists. A null id fails the comparison.
            if (challengeResult.HasValue && paymentResponse.PaymentRequestId > 0)
            {
                ResponseData<TransactionDetailsResponse> details = await this.ProcessRequest(() =>
                    this.transactionsRemoteService.GetTransactionDetails(paymentResponse.PaymentRequestId.Value), null, false);
                // A failed lookup or empty data leaves the code null, which is mapped to HttpError
                // below.
                responseCode = details.IsSuccessful ? details.Data?.ResponseCode : null;
            }

            // For example, if the popup returns false and the lookup says Failure, the result is
            // Failure. If the popup is dismissed, the result is Cancelled whatever the lookup
            // would say.
            return GetPaymentResponseCode(challengeResult, responseCode);
        }

        /// <summary>
        /// Without a card to pay with, the add-card flow opens; otherwise the replace page lets the
        /// user pick another card, which it makes the centre's default, and the refresh on coming
        /// back shows it.
        /// </summary>
        private async Task AddOrChangePaymentCardAsync()
        {
            if (this.SelectedCenterOrTransactions == null)
            {
                return;
            }

            int centreNumber = this.SelectedCenterOrTransactions.CentreTransactionsCenterNumber;

            // With no cards loaded or none chosen, the add-card flow opens instead of the replace
            // page.
            if (this.paymentMethods == null || !this.paymentMethods.Any() || this.PaymentMethod == null)
            {
                await this.addCardCoordinator.NavigateToAddCardPage(new NavigationParameters(), PaymentNavigationScenario.Payments);
                return;
            }

            // The card view model is labelled with this centre's name and number before it is
            // passed to the replace page.
            this.PaymentMethod.SubLocationName = this.CentreName;
            this.PaymentMethod.SubLocationNumber = centreNumber;

            // The replace page receives the current card, the loaded cards and the centre number,
            // and its list type is set to Company here.
            await this.NavigationService.NavigateAsync<ReplacePaymentPageViewModel>(new NavigationParameters
            {
                [Constants.DefaultPaymentMethodParameter] = this.PaymentMethod,
                [Constants.AvailablePaymentMethodsParameter] = this.paymentMethods,
                [Constants.SubLocationNumberParameter] = centreNumber,
                [Constants.ReplacePaymentMethodsListTypeParameter] = PaymentMethodsListType.Company
            });
        }

        private void UpdatePrices()
        {
            // All three formatted prices are recomputed together from the current balance,
            // selection and currencies.
            this.FormatedCenterBalancePrice = this.GetFormatedUsdCenterBalancePrice();
            this.FormatedLocalCenterBalancePrice = this.GetFormatedLocalCenterBalancePrice();
            this.FormatedTotalPaymentPrice = this.GetFormatedTotalPaymentAmount();
        }

        private static PaymentResponseCode GetPaymentResponseCode(bool? challengeResult,
            PaymentResponseCode? paymentResponseCode)
        {
            // A null popup result means the user left the challenge, which counts as cancelled
            // regardless of any lookup.
            if (!challengeResult.HasValue)
            {
                return PaymentResponseCode.Cancelled;
            }

            return paymentResponseCode ?? PaymentResponseCode.HttpError;
        }

        private decimal? GetTotalPaymentAmount()
        {
            // Whole-centre mode takes the payable amount of the first online balance, or null
            // before a balance is fetched. Charge mode sums remaining balances, skipping nulls, so
            // charges of 10, none and 5 give 15, and an empty list gives 0.
            return this.isCenterSelected
                ? this.CenterSelectedFetched?.OnlineBalances.FirstOrDefault()?.PayableAmount.Amount ?? null
                : this.SelectedCenterTransactions.Sum(x => x.RemainingBalance?.Amount);
        }

        private string GetDefaultCardPlaceholder()
        {
            // The tap-to-add hint shows only while no card is set.
            return this.PaymentMethod == null ? this.Translator[LocalizedKeys.TapToAddPayment]  : string.Empty;
        }

        private string GetFormatedTotalPaymentAmount()
        {
            if (this.TotalAmount == null)
            {
                // An unknown total formats as an empty string.
                return string.Empty;
            }

            if (this.isPayingLocalisedCurrency)
            {
                // When paying in local currency, the total is formatted in that currency;
                // otherwise the selection's currency is used.
                return this.TotalAmount.Value.ToPriceFormat(this.localisedCurrency, this.Translator);
            }

            return this.TotalAmount.Value.ToPriceFormat(this.currency, this.Translator);
        }

        private string GetFormatedUsdCenterBalancePrice()
        {
            if (this.CenterSelectedFetched == null)
            {
                // Before any balance arrives, zero is shown in the selection's currency.
                return decimal.Zero.ToPriceFormat(currency, this.Translator);
            }

            // Sums all online balances, skipping missing amounts.
            return this.CenterSelectedFetched.OnlineBalances.Sum(x => x.Balance?.Amount)
                .ToPriceFormat(this.localisedCurrency, this.Translator);
        }

        public string GetFormatedLocalCenterBalancePrice()
        {
            // The sum is null only when no balance has been fetched.
            decimal? localCentreBalanceInvariant = this.CenterSelectedFetched?.OnlineBalances.Sum(x => x.PayableAmount.Amount);
            // A local price is returned only when paying in local currency with a known amount;
            // otherwise it is null.
            if (this.isPayingLocalisedCurrency && this.localisedCurrency is { } && localCentreBalanceInvariant.HasValue)
            {
                return localCentreBalanceInvariant.Value.ToPriceFormat(this.localisedCurrency, this.Translator);
            }

            return null;
        }

        private void ShowResultToast(PaymentResponseCode paymentResponseCode)
        {
            // Only these five codes produce a toast; codes not listed, such as Cancelled and
            // UnknownError, show nothing.
            switch (paymentResponseCode)
            {
                case PaymentResponseCode.Success:
                    this.ToastService.Success(title: null, message: this.Translator[LocalizedKeys.PaymentSuccessful]);
                    break;
                case PaymentResponseCode.Failure:
                    this.ToastService.Error(title: null, message: this.Translator[LocalizedKeys.PaymentFailed]);
                    break;
                case PaymentResponseCode.PaymentProviderTimeout:
                    this.ToastService.Error(title: null, message: this.Translator[LocalizedKeys.PaymentTimeout]);
                    break;
                case PaymentResponseCode.ServerError:
                    this.ToastService.Error(title: null,
                        message: this.Translator[LocalizedKeys.PaymentInternalError]);
                    break;
                case PaymentResponseCode.HttpError:
                    this.ToastService.Error(title: null, message: this.Translator[LocalizedKeys.TryAgain]);
                    break;
            }
        }
    }
}
