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

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed partial class ReviewPaymentPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// One readonly instance is exposed directly, so bindings see in-place changes. The total
        /// is computed from it on each read.
        /// </summary>
        private readonly ObservableCollection<CentreTransaction> centreTransactions =
            new ObservableCollection<CentreTransaction>();

        private readonly ITransactionsRemoteService transactionsRemoteService;
        private readonly ICentreBalanceRemoteService centreBalanceRemoteService;
        private readonly IPaymentRemoteService paymentRemoteService;
        private readonly ITelemetryService telemetryService;
        private readonly IAddCardCoordinator addCardCoordinator;
        private readonly bool isPersonalPaymentCardsEnabled;

        private TransactionSummaryItemModel selectedCenterOrTransactions;
        private CentreOnlineBalance centerSelectedFetched;
        private PaymentItemViewModel paymentMethod;
        private CentreDefaultPaymentMethods centreDefaultPaymentMethod;
        private IEnumerable<GetPaymentMethodResponse> paymentMethods;
        private Currency currency;
        private Currency localisedCurrency;
        private bool isCenterSelected;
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
            // A missing UI configuration leaves personal payment cards disabled.
            this.isPersonalPaymentCardsEnabled = uiConfigurationRemoteService.UiConfiguration?.IsPersonalPaymentCardsEnabled ?? false;

            // The command evaluates this predicate, so payment is blocked while busy, loading,
            // without a usable card or without a positive total.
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
                if (this.SetProperty(ref this.paymentMethod, value))
                {
                    // Confirming depends on the payment method, so bindings must re-query whether
                    // payment can run whenever the card changes.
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
                if (this.SetProperty(ref this.centerSelectedFetched, value))
                {
                    // Both the total and its formatted strings derive from the fetched balance, so
                    // they are re-announced whenever it is replaced.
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
                    // The selection's currency is cached here and used later to format the total.
                    // The new value is dereferenced, so assigning null throws after the
                    // notifications above have already been raised.
                    this.currency = this.selectedCenterOrTransactions.Currency;
                }
            }
        }

        public string DefaultNoCardPlaceholder => this.GetDefaultCardPlaceholder();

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
        /// A null TotalAmount fails the "is &gt; 0" pattern, so a missing balance and a zero or
        /// negative total both keep payment disabled. An expired card also blocks it, even when one
        /// is selected.
        /// </summary>
        public bool CanExecuteCompletePaymentCommand =>
            !this.IsBusy &&
            !this.IsLoading &&
            this.PaymentMethod != null &&
            !this.PaymentMethod.IsExpired &&
            this.TotalAmount is > 0;

        /// <summary>
        /// The heading switches to the local-currency wording whenever payment is made in the local
        /// currency.
        /// </summary>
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
                // Loading is cleared even when population throws, so the page never stays stuck in
                // its loading state.
                this.IsLoading = false;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken).ConfigureAwait(false);
            await this.RefreshPageAsync().ConfigureAwait(false);
        }

        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // A present but empty booking reference is treated as no deep link, and nothing is
            // stored.
            if (navigationParameters.TryGetValue(ParameterKeys.BookingReference,
                    out string bookingReferenceFromDeepLink) &&
                !bookingReferenceFromDeepLink.IsNullOrEmpty())
            {
                // The reference is kept so later data loading can preload the booking from the
                // link.
                this.deepLinkBookingReference = bookingReferenceFromDeepLink;
                return Task.FromResult(true);
            }

            return Task.FromResult(false);
        }

        private async Task PopulateDataViewModelAsync(INavigationParameters navigationParameters)
        {
            try
            {
                this.IsBusy = true;
                await this.RefreshPageAsync(navigationParameters, CancellationToken.None).ConfigureAwait(false);
            }
            finally
            {
                // Busy is reset in finally so a failed refresh does not leave the confirm command
                // permanently disabled.
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// A null challenge result is treated as the user leaving the challenge, so it reports
        /// Cancelled whatever code came back. A finished challenge with no response code is
        /// reported as an HTTP error.
        /// </summary>
        private static PaymentResponseCode GetPaymentResponseCode(bool? challengeResult,
            PaymentResponseCode? paymentResponseCode)
        {
            if (!challengeResult.HasValue)
            {
                return PaymentResponseCode.CanceledByUser;
            }

            return paymentResponseCode ?? PaymentResponseCode.ServerError;
        }

        private decimal? GetTotalPaymentAmount()
        {
            // When a centre is chosen, only the first online balance's payable amount counts, and
            // the result is null if there are none. For chosen transactions the balances are
            // summed, so an empty selection gives 0 rather than null.
            return this.isCenterSelected
                ? this.CenterSelectedFetched?.OnlineBalances.FirstOrDefault()?.PayableAmount.Amount ?? null
                : this.SelectedCenterTransactions.Sum(x => x.Balance);
        }

        private string GetDefaultCardPlaceholder()
        {
            // The tap-to-add prompt shows only while no card is selected, and is otherwise blank.
            return this.PaymentMethod == null ? this.Translator[LocalizedKeys.TapToAddPayment]  : string.Empty;
        }

        private string GetFormatedTotalPaymentAmount()
        {
            // With no total available, the formatted total is empty instead of a zero price.
            if (this.TotalAmount == null)
            {
                return string.Empty;
            }

            // The total is formatted in the local currency when paying locally, and otherwise in
            // the currency of the current selection.
            if (this.isPayingLocalisedCurrency)
            {
                return this.TotalAmount.Value.ToPriceFormat(this.localisedCurrency, this.Translator);
            }

            return this.TotalAmount.Value.ToPriceFormat(this.currency, this.Translator);
        }

        private string GetFormatedUsdCenterBalancePrice()
        {
            if (this.CenterSelectedFetched == null)
            {
                // With no fetched balance, a zero price in the selection's currency is shown
                // instead of nothing.
                return decimal.Zero.ToPriceFormat(currency, this.Translator);
            }

            return this.CenterSelectedFetched.OnlineBalances.Sum(x => x.Balance)
                .ToPriceFormat(this.localisedCurrency, this.Translator);
        }

        public string GetFormatedLocalCenterBalancePrice()
        {
            decimal? localCentreBalanceInvariant = this.CenterSelectedFetched?.OnlineBalances.Sum(x => x.PayableAmount.Amount);
            // The local amount is only produced when paying in the local currency with a known
            // local currency and a fetched balance. Otherwise it returns null rather than an empty
            // string.
            if (this.isPayingLocalisedCurrency && this.localisedCurrency is { } && localCentreBalanceInvariant.HasValue)
            {
                return localCentreBalanceInvariant.Value.ToPriceFormat(this.localisedCurrency, this.Translator);
            }

            return null;
        }

        /// <summary>
        /// Codes not listed here, such as Cancelled, show no toast at all.
        /// </summary>
        private void ShowResultToast(PaymentResponseCode paymentResponseCode)
        {
            switch (paymentResponseCode)
            {
                case PaymentResponseCode.Success:
                    this.ToastService.Success(title: null, message: this.Translator[LocalizedKeys.PaymentSuccessful]);
                    break;
                case PaymentResponseCode.UnknownError:
                    this.ToastService.Error(title: null, message: this.Translator[LocalizedKeys.PaymentFailed]);
                    break;
                case PaymentResponseCode.CurrentlyUnable:
                    this.ToastService.Error(title: null, message: this.Translator[LocalizedKeys.PaymentTimeout]);
                    break;
                case PaymentResponseCode.ServerError:
                    this.ToastService.Error(title: null,
                        message: this.Translator[LocalizedKeys.PaymentInternalError]);
                    break;
            }
        }
    }
}
