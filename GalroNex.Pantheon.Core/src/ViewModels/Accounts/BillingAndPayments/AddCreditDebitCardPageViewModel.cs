/*
 * Drives the screen where a user adds a credit or debit card through a hosted card form shown in a
 * web view, and then finishes whichever flow opened it. InitializeAwareAsync copies navigation
 * parameters into the shared ICardPaymentManager, and OnNavigatedToAsync then creates a hosted
 * session, after an optional captcha. CanProceedWithUrl inspects each web view URL and starts a
 * background validation that ends in one of four outcomes: company setup completion, invoice
 * payment, product purchase, or navigating back with the new card. Private flags set along this
 * path control the loader, the leave confirmation and how pending invoice payments are cancelled
 * when the page is left.
 */
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Resources;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.PantheonResources.Constants;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
	/// <summary>
	/// View model for the add-card page. It gives itself to the payment manager through Init, and
	/// most of its state is held on that shared manager instead of in its own fields.
	/// </summary>
	public sealed class AddCreditDebitCardPageViewModel : BaseViewModel
    {
        private readonly ICardPaymentManager _cardPaymentManager;
        private readonly IConfiguration _configuration;
        private readonly ITelemetryService _telemetryService;
        private readonly IProductCoordinator _productCoordinator;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        /// <summary>
        /// Used only by GetCaptchaAnswerAsync to fetch the captcha provider before a hosted session
        /// is created.
        /// </summary>
        public readonly ICaptchaRemoteService _captchaRemoteService;
        /// <summary>
        /// Chosen once in the constructor, so PageTitle and PageHeader keep the same key even if
        /// the remote UI configuration changes later.
        /// </summary>
        private readonly string _headerTitleKey;

        /// <summary>
        /// Set by OnAddCardCompletedAsync so the navigation that follows a finished card flow
        /// passes CanNavigateFromAsync without the leave prompt.
        /// </summary>
        private bool _canNavigateBack;
        /// <summary>
        /// True only while ValidatePreviousCardAsync runs. OnCompleteCommandAsync reads it so the
        /// page loader is not hidden in the middle of a validation.
        /// </summary>
        private bool _canCheckCard;
        /// <summary>
        /// Guard raised while a leave or outstanding-invoice popup is open. CanNavigateFromAsync
        /// refuses every navigation until the popup closes.
        /// </summary>
        private bool _showLeaveConfirmationPopup;
        private bool _isUpdateProcess;
        private bool _registerJourney;
        private int _customerId;
        private bool _shouldNavigateToInvoices;
        private ObservableCollection<CentreTransaction> _bookingInvoices;
        private int? _bookingId;
        /// <summary>
        /// Set in OnNavigatedFromAsync when the page is left with back navigation. The add-card
        /// completion paths then stop early instead of continuing a flow for a page that is
        /// closing.
        /// </summary>
        private bool _cancelPayments;
        /// <summary>
        /// Passed to TryCancelPayInvoices when the page is left. It is set once an invoice payment
        /// succeeds or the card is returned to the previous page.
        /// </summary>
        private bool _isPaymentCompleted;
        private PlanPrice _planPrice;
        private bool _showFAQ;

        public ICardPaymentManager PaymentManager => _cardPaymentManager;

        public AddCreditDebitCardPageViewModel(IBaseService baseService,
                                               ICardPaymentManager paymentManager, IConfiguration configuration, ITelemetryService telemetryService,
                                               IProductCoordinator productCoordinator, IKeyboardService keyboardService,
                                               IUiConfigurationRemoteService uiConfigurationRemoteService,
                                               ICaptchaRemoteService captchaRemoteService) : base(baseService, keyboardService)
        {
            _configuration = configuration;
            _telemetryService = telemetryService;
            _productCoordinator = productCoordinator;
            _captchaRemoteService = captchaRemoteService;
            _cardPaymentManager = paymentManager;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _headerTitleKey = _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
                ? TranslationKey.PaymentMethodsAddACardTitle
                : TranslationKey.CompanyPaymentMethodsAddACardTitle;

            // The manager is initialised with this instance before any command or property below
            // is used.
            PaymentManager.Init(this);

            SkipCommand = new CustomAsyncCommand(OnPaymentCompletedAsync);
            CompleteCommand = new CustomAsyncCommand<bool>(OnCompleteCommandAsync);
            // Given to the web view as a URL filter: returning false stops that URL from loading,
            // returning true lets it load.
            CanProceedWithUrl = OnProceedWithUrl;
            OpenFAQCommand = new CustomAsyncCommand(OnOpenFAQAsync);
        }

        #region -- Public properties --

        public IAsyncCommand SkipCommand { get; }

        public IAsyncCommand<bool> CompleteCommand { get; }

        public Func<string, bool> CanProceedWithUrl { get; }

        public IAsyncCommand OpenFAQCommand { get; }

        public bool IsRegistrationJourney => _registerJourney;

        /// <summary>
        /// Same translation key as PageHeader, but sentence-cased through Translate.
        /// </summary>
        public string PageTitle => Translator.Translate(_headerTitleKey, null, LetterCase.Sentence);

        public string PageHeader => Translator[_headerTitleKey];

        /// <summary>
        /// The help subtitle appears only when personal payment cards are enabled; otherwise the
        /// property is null.
        /// </summary>
        public string PageSubtitle => _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
            ? Translator[TranslationKey.PaymentMethodsNeedHelp]
            : null;

        public bool ShowFAQ
        {
            get
            {
                return _showFAQ;
            }

            set
            {
                SetProperty(ref _showFAQ, value);
            }
        }
        #endregion

        #region -- IInitializeAwareAsync implementation --

        //called after page initialized or reused ot navigated back from another page
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Parameters are read in a fixed order. UpdateNavigationData sets
            // IsPersonalPaymentMethod first, SetWebViewStartUrl fills in billing and company data
            // next, and only then does the check below decide whether the company setup stepper
            // needs updating.
            ShowLoader(false);

            await base.InitializeAwareAsync(navigationParameters);

            UpdateNavigationData(navigationParameters);

            SetWebViewStartUrl(navigationParameters);

            // The stepper is skipped for personal cards, for payments, and when the caller passed
            // the flag saying a primary card is not required.
            if (!PaymentManager.IsPersonalPaymentMethod && !PaymentManager.IsPayment
                && !(navigationParameters.TryGetValue(NavigationServiceParameters.NotRequiredPrimaryPaymentCard, out bool isPrimaryCardNotRequired) && isPrimaryCardNotRequired))
            {
                UpdateStepper(navigationParameters);
            }
        }

        #endregion

        #region -- INavigatedAwareAsync implementation --

        //called after page appears or each time when bottom tab selects and page appears
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back from a page pushed on top of this one keeps the current hosted form, so
            // no new session is created here.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                HideLoader();
                return;
            }

            // When a billing address came in with the parameters, SetWebViewStartUrl already set
            // the provider from AvailablePaymentInfo, so the card-type lookup is skipped and a
            // session is created straight away while the busy indicator shows.
            if (PaymentManager.HasCardBillingInfo)
            {
                if (PaymentManager.PaymentProvider != PaymentProviderType.NotSupported)
                {
                    using (BusyLoading(true))
                    {
                        await OnCreateHccSessionAsync(cancellationToken);
                    }
                }
            }
            else
            {
                await OnPageAppearAsync(cancellationToken);

                // When the manager will not show an iframe, nothing else would hide the loader
                // started in InitializeAwareAsync.
                if (!PaymentManager.ShouldShowiFrame)
                {
                    HideLoader();
                }
            }
        }

        #endregion

        #region -- INavigatingAwareAsync implementation --

        //called after before page disappear or when tab navigates
        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await base.OnNavigatedFromAsync(navigationParameters);

            // Recorded before the cancel call so completion callbacks still running after this
            // point can see that the user went back.
            _cancelPayments = navigationParameters.NavigationMode == NavigationMode.Back;

            // Pending invoice payments are handed to the manager together with whether a payment
            // or card flow already finished here.
            await PaymentManager.TryCancelPayInvoices(_isPaymentCompleted);
        }

        #endregion

        #region -- Navigation confirmation --

        /// <summary>
        /// Decides whether the page may be left. A popup that is already open blocks navigation; a
        /// finished card flow allows it; back or tab selection with a loaded hosted form and no
        /// card billing info asks the user through LeaveConfirmationPopupPageViewModel and returns
        /// their answer. Back or tab selection in any other state is allowed, and other navigation
        /// modes fall through to the base class.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_showLeaveConfirmationPopup)
            {
                return false;
            }

            if (_canNavigateBack)
            {
                return true;
            }
          
            if (navigationParameters?.NavigationMode == NavigationMode.Back ||
                navigationParameters?.NavigationMode == NavigationMode.TabSelection)
            {
                if (!string.IsNullOrWhiteSpace(PaymentManager.HccUrl) &&
                    !PaymentManager.HasCardBillingInfo)
                {
                    var popupParameters = new NavigationParameters
                    {
                        [NavigationServiceParameters.HeaderTitle] = PageHeader
                    };

                    // The flag stays raised for as long as the popup is awaited, so a second back
                    // press during that time returns false at the top of this method.
                    _showLeaveConfirmationPopup = true;
                    var result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);
                    _showLeaveConfirmationPopup = false;

                    return result;
                }
                else
                {
                    return true;
                }
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        #endregion
        public override void Destroy()
        {
            base.Destroy();

            // The manager is destroyed after the base class, because it was initialised with this
            // instance in the constructor.
            PaymentManager.Destroy();
        }

        #region -- Private helpers --

        /// <summary>
        /// Reads personal payment data only when IsPersonalPayment is present. For personal cards
        /// it forwards the primary-card, other-methods and terms flags to the manager and keeps the
        /// booking invoices and booking ID for the invoice payment path. A missing primary-card
        /// value counts as false.
        /// </summary>
        private void UpdateNavigationData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationServiceParameters.IsPersonalPayment, out bool isPersonalPaymentMethod))
            {
                PaymentManager.IsPersonalPaymentMethod = isPersonalPaymentMethod;

                if (PaymentManager.IsPersonalPaymentMethod)
                {
                    navigationParameters.TryGetValue(NavigationServiceParameters.IsPrimaryPersonalPaymentCard, out bool? isPrimaryCard);
                    navigationParameters.TryGetValue(NavigationServiceParameters.OtherPaymentMethodsExist, out bool otherPaymentMethodsExist);
                    navigationParameters.TryGetValue(NavigationServiceParameters.TermsAndConditionsUrl, out bool termsAndConditionsUrl);
                    PaymentManager.SetPersonalPaymentData(isPrimaryCard ?? false, otherPaymentMethodsExist, termsAndConditionsUrl);

                    navigationParameters.TryGetValue(NavigationServiceParameters.BookingInvoices, out _bookingInvoices);
                    navigationParameters.TryGetValue(NavigationServiceParameters.BookingId, out _bookingId);
                }
            }
        }

        /// <summary>
        /// Copies customer, update, invoice and billing parameters into fields and onto the payment
        /// manager, then raises change notifications so bound properties that depend on the payment
        /// method refresh.
        /// </summary>
        private void SetWebViewStartUrl(INavigationParameters navigationParameters)
        {
            navigationParameters.TryGetValue(NavigationServiceParameters.ConsumerId, out _customerId);
            navigationParameters.TryGetValue(NavigationServiceParameters.IsUpdate, out _isUpdateProcess);
            navigationParameters.TryGetValue(NavigationServiceParameters.ShouldNavigateToInvoices, out _shouldNavigateToInvoices);
            navigationParameters.TryGetValue(NavigationServiceParameters.ShouldShowMembershipPaymentDetails, out bool isChangeInvoicePayment);
            navigationParameters.TryGetValue(NavigationServiceParameters.IsChangeMembershipPayment, out bool isChangeMembershipPayment);
            // Plan price is read only for an invoice change or a membership change. ShowFAQ is
            // assigned only inside this branch, so it keeps its previous value when neither flag
            // is set.
            if (isChangeInvoicePayment | isChangeMembershipPayment)
            {
                navigationParameters.TryGetValue(NavigationServiceParameters.SelectedPlanPrice, out _planPrice);
                navigationParameters.TryGetValue(NavigationServiceParameters.ConsumerId, out _customerId);

                ShowFAQ = isChangeMembershipPayment;
            }

            if (navigationParameters.TryGetValue(NavigationServiceParameters.ExtendedBillingAddress, out ExtendedAddress extendedBillingAddress))
            {
                PaymentManager.SetCardBillingAddress(extendedBillingAddress);

                // HasCardBillingInfo is checked after the address is stored. A null
                // AvailablePaymentInfo sets the provider to the enum default.
                if (PaymentManager.HasCardBillingInfo)
                {
                    navigationParameters.TryGetValue(NavigationServiceParameters.AvailablePaymentInfo, out AvailablePaymentInfo availablePaymentInfo);
                    PaymentManager.AvailablePaymentInfo = availablePaymentInfo;
                    PaymentManager.PaymentProvider = availablePaymentInfo?.PaymentProvider ?? default;
                }
            }

            PaymentManager.SetCompanyPaymentData(isChangeInvoicePayment, isChangeMembershipPayment,
                PaymentManager.HasCardBillingInfo);

            // IsPrimary changes only when a non-null value was passed; otherwise the manager keeps
            // whatever value it already had.
            if (navigationParameters.TryGetValue(NavigationServiceParameters.IsPrimaryPaymentCard, out bool? isPrimaryCard)
                && isPrimaryCard.HasValue)
            {
                PaymentManager.IsPrimary = isPrimaryCard.Value;
            }

            PaymentManager.SetCanAccessCompanyPaymentMethods(UserContext.HasPermission(
                PermissionKeys.AgreementPaymentAllow));

            PaymentManager.RaisePaymentMethodDependedPropertiesChanged();
        }

        /// <summary>
        /// Keeps the parameters for later flows. OnPurchaseProductAsync and OnPaymentCompletedAsync
        /// reuse them when they navigate. It also records registration data and tells the manager
        /// whether a primary card is required in the company setup stepper.
        /// </summary>
        private void UpdateStepper(INavigationParameters navigationParameters)
        {
            _navigationParameters = navigationParameters;

            if (navigationParameters.TryGetValue(NavigationServiceParameters.RegisterJourney, out bool isRegistrationJourney))
            {
                _registerJourney = isRegistrationJourney;

                OnPropertyChanged(NavigationServiceParameters.RegisterJourney);
            }

            if (navigationParameters.TryGetValue(NavigationServiceParameters.RegistrationToken, out string token))
            {
                PaymentManager.RegistrationToken = token;
            }

            navigationParameters.TryGetValue(NavigationServiceParameters.RegistrationStatus, out string registrationStatusString);
            // A missing or unparseable status leaves registrationStatus at the enum default.
            Enum.TryParse(registrationStatusString, out RegistrationStatus registrationStatus);

            navigationParameters.TryGetValue(NavigationServiceParameters.IsCompanySetupJourney, out bool value);
            navigationParameters.TryGetValue(NavigationServiceParameters.IsCompanyDetailsUpdate, out bool isUpdate);

            // && binds tighter than ||, so this reads (companySetup && isUpdate) || status
            // Complete. For example, company setup without the update flag and a non-complete
            // status gives false, and a primary card is still required.
            var isNotRequiredPrimaryPaymentCard = value && isUpdate || registrationStatus == RegistrationStatus.Complete;

            PaymentManager.UpdateCompanySetupStepper(IsRegistrationJourney, isNotRequiredPrimaryPaymentCard);
        }

        /// <summary>
        /// Loads the available card types. On success it opens a hosted session when the provider
        /// is supported, and otherwise hides the loader with a generic error. On failure it only
        /// hides the loader.
        /// </summary>
        private async Task OnPageAppearAsync(CancellationToken cancellationToken = default)
        {
            ShowLoader(false);

            var result = await PaymentManager.GetAvailableCardTypes(_registerJourney, GetCustomerId(), cancellationToken);

            if (result)
            {
                PaymentManager.RaisePaymentMethodDependedPropertiesChanged();

                if (PaymentManager.PaymentProvider != PaymentProviderType.NotSupported)
                {
                    await OnCreateHccSessionAsync(cancellationToken);
                }
                else
                {
                    HideLoader();

                    ToastService.Error(null, Translator[TranslationKey.PaymentGenericError]);
                }
            }
            else
            {
                HideLoader();
            }
        }

        #region -- Commands --

        /// <summary>
        /// Runs when the hosted form reports completion. The page loader is hidden on the main
        /// thread unless a URL validation is in progress, and only when the form cannot proceed or
        /// the provider is WorldPay or Ingenico Connect.
        /// </summary>
        private async Task OnCompleteCommandAsync(bool canProceed)
        {
            if (!_canCheckCard && (!canProceed || PaymentManager.IsWorldPayOrIngenicoConnectPaymentProvider))
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(HidePageLoader);
            }
        }

        /// <summary>
        /// Adds the merchant reference and transaction ID from the finished card session to the
        /// stored navigation parameters, then asks the product coordinator to purchase the
        /// Time2Play product with them.
        /// </summary>
        private async Task OnPurchaseProductAsync()
        {
            ShowLoader(false, Translator[TranslationKey.PaymentInitialize]);

            _navigationParameters.Update(NavigationServiceParameters.MerchantReference, PaymentManager.MerchantReference);
            _navigationParameters.Update(NavigationServiceParameters.TransactionId, PaymentManager.TransactionId);

            await _productCoordinator.PurchaseProduct(_navigationParameters, ProductType.Time2Play, true);

            HideLoader();
        }

        private async Task OnOpenFAQAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationServiceParameters.ProductType, ProductType.Time2Play },
                { NavigationServiceParameters.ConsumerId, _customerId }
            };

            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(navigationParameters);
        }

        /// <summary>
        /// Final step after a card or payment is accepted. The first matching branch wins: company
        /// setup, then invoice change, then membership purchase, then the default return with the
        /// card.
        /// </summary>
        private async Task OnAddCardCompletedAsync()
        {
            if (_cancelPayments)
            {
                return;
            }

            _canNavigateBack = true;

            if (PaymentManager.IsCompanySetup)
            {
                await OnPaymentCompletedAsync();
            }
            else if (PaymentManager.GetIsChangeInvoicePayment())
            {
                await OnPayInvoicesAsync(PaymentResponseCode.Success);
            }
            else if (PaymentManager.GetIsMembershipPayment())
            {
                await OnPurchaseProductAsync();
            }
            else if (!(_isUpdateProcess && await CheckForOutstandingInvoicesAsync()))
            {
                await OnNavigateBackWithPaymentCardAsync();
            }
        }

        /// <summary>
        /// In a registration journey the app root is replaced by a navigation page with the
        /// complete-profile page, reusing the stored parameters; otherwise the root becomes the
        /// main tabbed page.
        /// </summary>
        private async Task OnPaymentCompletedAsync()
        {
            if (_registerJourney)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(_navigationParameters);
            }
            else
            {
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
            }
        }

        #endregion

        #region -- PaymentManager helpers --

        /// <summary>
        /// Pays the selected invoices, shows the outcome and navigates back. Any exception is only
        /// reported to telemetry, and the loader is always hidden.
        /// </summary>
        private async Task OnPayInvoicesAsync(PaymentResponseCode responseCode)
        {
            try
            {
                IEnumerable<int> invoiceIds = null;
                IEnumerable<string> invoiceReferences = null;

                // Invoices are identified either by the booking ID or by the booking invoice
                // lists; when a booking ID exists, both lists stay null.
                if (!_bookingId.HasValue)
                {
                    invoiceIds = GetBookingInvoiceIds();
                    invoiceReferences = GetBookingInvoiceReferences();
                }

                // For WorldPay and Ingenico Connect the payment already happened in the hosted
                // form, so the response code passed in is used as it is. Other providers pay here,
                // and the server result replaces that code.
                if (!PaymentManager.IsWorldPayOrIngenicoConnectPaymentProvider)
                {
                    ShowLoader(true);

                    responseCode = await PaymentManager.PayInvoices(_customerId, invoiceIds, invoiceReferences, _bookingId);
                }

                await OnPaymentAPIResultAsync(responseCode, invoiceIds);

                ShowPaymentResultStatus(responseCode);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// On success it sends telemetry for each booking invoice, trims the stack down to the
        /// invoice details page and marks the payment complete; on any other result it trims down
        /// to the review payment page. Both paths then navigate back with the update flag.
        /// </summary>
        private async Task OnPaymentAPIResultAsync(PaymentResponseCode? result, IEnumerable<int> transactionIds)
        {
            var parameters = new NavigationParameters();

            if (result is PaymentResponseCode.Success)
            {
                // When the booking ID path was used, transactionIds is null, so null is sent for
                // the references and no invoice telemetry is sent.
                if (!transactionIds.IsNullOrEmpty())
                {
                    foreach (var transaction in _bookingInvoices)
                    {
                        AnalyticsService.BookingInvoicePaymentSuccessTelemetry(
                            transaction.TransactionReference,
                            transaction.TransactionDate,
                            transaction.Price.Amount.GetValueOrDefault(),
                            PaymentMethodType.WorldpayTokenInput,
                            transaction.Price.Currency.Id
                            );
                    }

                    parameters.Add(NavigationServiceParameters.BookingTransactionReferences, _bookingInvoices.Select(invoice => invoice.Id));
                }
                else
                {
                    parameters.Add(NavigationServiceParameters.BookingTransactionReferences, null);
                }

                NavigationService.RemoveFromStackTill<InvoicesAndTransactionsDetailsPageViewModel>();
                
                _isPaymentCompleted = true;
            }
            else
            {
                NavigationService.RemoveFromStackTill<ReviewPaymentPageViewModel>();
            }

            parameters.Add(NavigationServiceParameters.FindNeedUpdateButtonValue, true);
            await NavigationService.NavigateBackAsync(parameters);
        }

        /// <summary>
        /// Shows the outcome of a hosted-form payment. For WorldPay and Ingenico Connect the
        /// pending invoice payment is cancelled and a fresh session is created, so the user can try
        /// again in a new form before the toast appears.
        /// </summary>
        private async Task OnHandlePaymentResultStatusAsync(PaymentResponseCode responseCode)
        {
            if (PaymentManager.IsWorldPayOrIngenicoConnectPaymentProvider)
            {
                ShowLoader(false, PaymentManager.GetIsChangeInvoicePayment()
                    ? Translator.Translate(TranslationKey.PaymentInitialize, null, default)
                    : null);

                await PaymentManager.TryCancelPayInvoices(false);

                await OnCreateHccSessionAsync();
            }
            else
            {
                HideLoader();
            }

            ShowPaymentResultStatus(responseCode);
        }

        /// <summary>
        /// Maps each known response code to a success or error toast; any code not listed here
        /// shows nothing.
        /// </summary>
        private void ShowPaymentResultStatus(PaymentResponseCode responseCode)
        {
            switch (responseCode)
            {
                case PaymentResponseCode.Success:
                    ToastService.Success(null, Translator[TranslationKey.PaymentSucceded]);
                    break;

                case PaymentResponseCode.PaymentFailed:
                    ToastService.Error(null, Translator[TranslationKey.PaymentPaymentFailed]);
                    break;

                case PaymentResponseCode.UserCancelled:
                    ToastService.Error(null, Translator[TranslationKey.PaymentUserCancelled]);
                    break;

                case PaymentResponseCode.Timeout:
                    ToastService.Error(null, Translator[TranslationKey.PaymentTimeout]);
                    break;

                case PaymentResponseCode.Processing:
                    ToastService.Error(null, Translator[TranslationKey.PaymentProcessing]);
                    break;

                case PaymentResponseCode.GenericError:
                    ToastService.Error(null, Translator[TranslationKey.PaymentGenericError]);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Handles a card reference taken from the hosted form result URL. Product payments skip
        /// saving the card and finish at once. A page that is closing only hides the loader.
        /// Otherwise the card is saved; on success telemetry is sent and the flow finishes, and on
        /// failure a new session is created and an error is shown.
        /// </summary>
        private async Task OnProcessAddCardCommandAsync(string cardReference)
        {
            if (PaymentManager.IsProductPayment)
            {
                await OnAddCardCompletedAsync();
            }
            else if (_cancelPayments)
            {
                HideLoader();
            }
            else
            {
                bool isCardAdded = await PaymentManager.AddPaymentCard(_registerJourney, cardReference, GetCustomerId());

                HideLoader();

                if (isCardAdded)
                {
                    AnalyticsService.PaymentMethodAddedSuccessTelemetry(GetEntityType(),
                        PaymentMethodType.WorldpayTokenInput);

                    await OnAddCardCompletedAsync();
                }
                else
                {
                    ShowLoader(false);

                    await OnCreateHccSessionAsync();

                    ToastService.Error(null, Translator[TranslationKey.PaymentGenericError]);
                }
            }
        }

        /// <summary>
        /// Returns null when no captcha is needed or the provider request fails, so session
        /// creation goes ahead without an answer. When the popup returns null, it returns an empty
        /// string, which the caller treats as a request to leave the page.
        /// </summary>
        private async Task<string> GetCaptchaAnswerAsync(CancellationToken cancellationToken)
        {
            if (!(PaymentManager.AvailablePaymentInfo?.IsCaptchaRequired ?? false))
            {
                return null;
            }

            var captchaProviderResult = await ProcessRequest(() => _captchaRemoteService.GetCaptchaProvider(cancellationToken));

            if (!captchaProviderResult.IsSuccessful)
            {
                return null;
            }

            var captcha = await PopupService.ShowPopupWithResult<CaptchaPopupPageViewModel, string>(
                new NavigationParameters { [NavigationServiceParameters.CaptchaProvider] = captchaProviderResult.Data });

            return captcha ?? string.Empty;
        }

        private async Task OnCreateHccSessionAsync(CancellationToken cancellationToken = default)
        {
            var captchaAnswer = await GetCaptchaAnswerAsync(cancellationToken);

            // An empty string means the captcha popup gave no answer, so the page goes back
            // instead of creating a session.
            if (captchaAnswer == string.Empty)
            {
                await NavigationService.NavigateBackAsync();
                return;
            }

            // The overload is chosen in order. WorldPay or Ingenico Connect with an invoice change
            // uses the invoice data and no captcha. A registration journey passes only the
            // captcha. A product payment sends the plan's initial total price as the amount.
            // Anything else is a membership session with amount 0.
            bool isSessionCreated;

            if (PaymentManager.IsWorldPayOrIngenicoConnectPaymentProvider && PaymentManager.GetIsChangeInvoicePayment())
            {
                isSessionCreated = await PaymentManager.CreateHccSession(_customerId, GetBookingInvoiceIds(), GetBookingInvoiceReferences(), _bookingId, cancellationToken);
            }
            else if (_registerJourney)
            {
                isSessionCreated = await PaymentManager.CreateHccSession(captchaAnswer, cancellationToken);
            }
            else if (PaymentManager.IsProductPayment)
            {
                isSessionCreated = await PaymentManager.CreateHccSession(GetCustomerId(), HccType.ProductPayment,
                    (double)_planPrice.InitialTotalPrice.TotalPrice, captchaAnswer, cancellationToken);
            }
            else
            {
                isSessionCreated = await PaymentManager.CreateHccSession(GetCustomerId(), HccType.MembershipPayment,
                    0, captchaAnswer, cancellationToken);
            }

            // On success the loader is left as it is; it is hidden here only when no session was
            // created.
            if (!isSessionCreated)
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Entry point for URLs intercepted by OnProceedWithUrl. It clears warning toasts, marks
        /// that a validation is running, and sends the URL either to the invoice status check or
        /// straight to HandleUrlResultAsync. Exceptions go to HandleException, and the flag is
        /// always cleared afterwards.
        /// </summary>
        private async Task ValidatePreviousCardAsync(string url, int urlType)
        {
            try
            {
                await ToastService.HideAllWarningErrorMessages();

                _canCheckCard = true;

                if (PaymentManager.GetIsChangeInvoicePayment() && PaymentManager.IsWorldPayOrIngenicoConnectPaymentProvider)
                {
                    await ValidateInvoicePaymentAsync(url, urlType);
                }
                else
                {
                    await HandleUrlResultAsync(url, urlType);
                }
            }
            catch (Exception exception)
            {
                await HandleException(exception);
            }
            finally
            {
                _canCheckCard = false;
            }
        }

        /// <summary>
        /// Asks the manager for the invoice payment status before handling the URL. If a pay-ID URL
        /// (type 0) comes back with a known status, it is handled as a result message (type 1). For
        /// example, type 0 with status Success becomes type 1 and ends in
        /// OnHandlePaymentResultStatusAsync with Success.
        /// </summary>
        private async Task ValidateInvoicePaymentAsync(string url, int urlType)
        {
            ShowLoader(false, Translator.Translate(TranslationKey.PaymentInitialize, null, default));

            var paymentResult = await PaymentManager.ValidateInvoicePaymentStatus();

            if (urlType == 0 && paymentResult.HasValue)
            {
                urlType = 1;
            }

            if (urlType == 0)
            {
                HideLoader();
            }

            await HandleUrlResultAsync(url, urlType, paymentResult);
        }

        /// <summary>
        /// Type 0 parses the hosted result URL. Type 1 reports the payment result, or GenericError
        /// when it is null. Type 2 reports Processing. Any other type only hides the loader.
        /// </summary>
        private async Task HandleUrlResultAsync(string url, int urlType, PaymentResponseCode? paymentResult = null)
        {
            switch (urlType)
            {
                case 0:
                    await OnHccResultUrlAsync(url);
                    break;

                case 1:
                    await OnHandlePaymentResultStatusAsync(paymentResult ?? PaymentResponseCode.GenericError);
                    break;

                case 2:
                    await OnHandlePaymentResultStatusAsync(PaymentResponseCode.Processing);
                    break;

                default:
                    HideLoader();
                    break;
            }
        }

        /// <summary>
        /// If the URL contains the result keyword, the success keyword decides between finishing
        /// the flow and starting a new session with an error. Single-pay invoice changes finish
        /// without parsing the URL. Otherwise a provider reference is taken from the URL and passed
        /// on to be saved as a card.
        /// </summary>
        private async Task OnHccResultUrlAsync(string url)
        {
            if (url.Contains(ApiConstants.HccResultUrlKeyword, StringComparison.OrdinalIgnoreCase))
            {
                if (url.Contains(ApiConstants.HccSuccessUrlKeyword, StringComparison.OrdinalIgnoreCase))
                {
                    await OnAddCardCompletedAsync();
                }
                else
                {
                    ShowLoader(false);

                    await OnCreateHccSessionAsync();

                    ToastService.Error(null, Translator[TranslationKey.PaymentGenericError]);
                }
            }
            else if (PaymentManager.IsSinglePay && PaymentManager.GetIsChangeInvoicePayment())
            {
                await OnAddCardCompletedAsync();
            }
            else
            {
                // Fire-and-forget on the main thread, so the reference extraction below does not
                // wait for the loader to appear.
                DeviceExtensions.InvokeOnMainThreadAndForget(ShowPageLoader);

                var paymentProviderReference = PaymentManager.GetPaymentProviderReferenceFromUrl(url);

                if (!string.IsNullOrWhiteSpace(paymentProviderReference))
                {
                    await OnProcessAddCardCommandAsync(paymentProviderReference);
                }
                else
                {
                    HideLoader();

                    ToastService.Error(null, Translator[TranslationKey.PaymentGenericError]);
                }
            }
        }

        /// <summary>
        /// Returns true only when an outstanding initial invoice exists, the user chooses to pay
        /// now, and navigation to that invoice has been done. A false result makes the caller
        /// return with the card in the usual way.
        /// </summary>
        private async Task<bool> CheckForOutstandingInvoicesAsync()
        {
            ShowLoader(true);

            var (hasOutstandingInvoices, outstandingInvoice) = await PaymentManager.CheckForOutstandingInitialInvoices();

            HideLoader();

            if (!hasOutstandingInvoices)
            {
                return false;
            }

            var popupParameters = new NavigationParameters
            {
                [NavigationServiceParameters.Title] = Translator[TranslationKey.OutstandingInvoicesTitle],
                [NavigationServiceParameters.Description] = Translator[TranslationKey.OutstandingInvoicesDescription],
                [NavigationServiceParameters.ConfirmButtonText] = Translator[TranslationKey.OutstandingInvoicesPayNow],
                [NavigationServiceParameters.CancelButtonText] = Translator[TranslationKey.OutstandingInvoicesLater]
            };

            // The same popup guard as the leave confirmation, so navigation is blocked while the
            // user decides.
            _showLeaveConfirmationPopup = true;
            var shouldPayInvoice = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupParameters);
            _showLeaveConfirmationPopup = false;

            if (!shouldPayInvoice)
            {
                return false;
            }

            await OnNavigateToOutstandingInvoiceAsync(outstandingInvoice);

            ToastService.Success(null, Translator[TranslationKey.PaymentMethodsCardAddedSuccessfully]);

            return true;
        }

        /// <summary>
        /// Trims the stack by up to two earlier pages, one when billing info was collected and one
        /// for non-personal methods. It then opens the invoice details for the invoice's centre and
        /// country, and finally removes the page directly below the invoices page.
        /// </summary>
        private async Task OnNavigateToOutstandingInvoiceAsync(OutstandingInvoice outstandingInvoice)
        {
            if (PaymentManager.HasCardBillingInfo)
            {
                NavigationService.RemovePreviousFromStack();
            }

            if (!PaymentManager.IsPersonalPaymentMethod)
            {
                NavigationService.RemovePreviousFromStack();
            }

            var navigationParameters = new NavigationParameters
            {
                [NavigationServiceParameters.SelectedCentre] = new Centre
                {
                    CentreNumber = outstandingInvoice.CentreNumber,
                    Address = new Address { CountryIsoCode = outstandingInvoice.CountryIsoCode }
                },
                [NavigationServiceParameters.FindNeedUpdateButtonValue] = true
            };

            await NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navigationParameters);

            NavigationService.RemovePreviousFromStack();
        }

        /// <summary>
        /// Returns to the previous page with the new card, its merchant reference and transaction
        /// ID. Depending on the billing-info and navigate-to-invoices flags, zero, one or two pages
        /// below this one are removed first.
        /// </summary>
        private async Task OnNavigateBackWithPaymentCardAsync()
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationServiceParameters.FindNeedUpdateButtonValue, true },
                { NavigationServiceParameters.PaymentCard, PaymentManager.PaymentCard },
                { NavigationServiceParameters.MerchantReference, PaymentManager.MerchantReference },
                { NavigationServiceParameters.TransactionId, PaymentManager.TransactionId }
            };

            RemovePagesFromStack(PaymentManager.HasCardBillingInfo);
            RemovePagesFromStack(_shouldNavigateToInvoices);

            // Set before navigating away, so OnNavigatedFromAsync passes true to
            // TryCancelPayInvoices.
            _isPaymentCompleted = true;

            await NavigationService.NavigateBackAsync(navigationParameters);

            if (!PaymentManager.IsProductPayment)
            {
                ToastService.Success(null, Translator[TranslationKey.PaymentMethodsCardAddedSuccessfully]);
            }
        }

        #region -- UI helpers --

        //filter and set webview url
        private bool OnProceedWithUrl(string url)
        {
            // The three configured patterns are checked in order, and the first match wins. A
            // match starts validation in the background with URL type 0, 1 or 2 and returns false,
            // so the web view does not load that URL.
            if (IsUrlContainingDesiredValue(url, _configuration.GetString(ConfigurationKeys.WorldpayPayIdUrlCheckString)))
            {
                ValidatePreviousCardAsync(url, 0).FireAndForgetSafeAsync();

                return false;
            }

            if (IsUrlContainingDesiredValue(url, _configuration.GetString(ConfigurationKeys.WorldpayMessageUrlCheckString)))
            {
                ValidatePreviousCardAsync(url, 1).FireAndForgetSafeAsync();

                return false;
            }

            if (IsUrlContainingDesiredValue(url, _configuration.GetString(ConfigurationKeys.WorldpayIdUrlCheckString)))
            {
                ValidatePreviousCardAsync(url, 2).FireAndForgetSafeAsync();

                return false;
            }

            // Any other URL loads. The loader is updated on the main thread with true only when
            // the URL is not the hosted form's own URL and the provider is not Ingenico Connect.
            DeviceExtensions.InvokeOnMainThreadAndForget(() =>
                ShowLoader(url != PaymentManager.HccUrl && PaymentManager.PaymentProvider != PaymentProviderType.IngenicoConnect));

            return true;
        }

        /// <summary>
        /// Splits the configured pattern on the advice separator and puts the separator back in
        /// front of the second piece; each piece must then appear in the URL, and the check is
        /// case-sensitive. For a pattern "A" + separator + "B", the URL must contain "A" and
        /// separator + "B". The pattern must contain the separator, because split[1] is always
        /// read.
        /// </summary>
        private bool IsUrlContainingDesiredValue(string url, string desiredValue)
        {
            string[] split = desiredValue.Split(ApiConstants.AdviceHandleType);
            split[1] = ApiConstants.AdviceHandleType + split[1];

            foreach (string value in split)
            {
                if (!url.Contains(value))
                    return false;
            }

            return true;
        }

        //get custromerId according to payment method adding type
        private int? GetCustomerId()
        {
            // The stored customer ID is used when personal payment cards are disabled or this is a
            // payment. A personal card added outside a payment sends null instead.
            return !_uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled || PaymentManager.IsPayment
                ? _customerId
                : (int?)null;
        }

        /// <summary>
        /// Converts the string invoice IDs to integers and returns an empty sequence when there are
        /// no invoices. Parsing is deferred until the sequence is enumerated, and a non-numeric ID
        /// then throws FormatException.
        /// </summary>
        private IEnumerable<int> GetBookingInvoiceIds()
        {
            if (_bookingInvoices == null)
            {
                return Enumerable.Empty<int>();
            }

            return _bookingInvoices.Select(invoice => int.Parse(invoice.Id));
        }

        private IEnumerable<string> GetBookingInvoiceReferences()
        {
            if (_bookingInvoices == null)
            {
                return Enumerable.Empty<string>();
            }

            // Display references are returned in the same order as the IDs from
            // GetBookingInvoiceIds.
            return _bookingInvoices.Select(invoice => invoice.DisplayReference);
        }

        /// <summary>
        /// Personal cards count as consumer entities and company cards as agreement entities in the
        /// card-added telemetry.
        /// </summary>
        private EntityType GetEntityType()
        {
            return PaymentManager.IsPersonalPaymentMethod
                ? EntityType.Consumer
                : EntityType.Agreement;
        }

        /// <summary>
        /// Removes exactly one page below this one when the flag is true; it is called once for
        /// each condition that adds a page.
        /// </summary>
        private void RemovePagesFromStack(bool shouldNavigateToInvoices)
        {
            if (shouldNavigateToInvoices)
            {
                NavigationService.RemovePreviousFromStack();
            }
        }

        /// <summary>
        /// Parameterless wrapper, so the loader call can be passed as a delegate to the main-thread
        /// helpers.
        /// </summary>
        private void ShowPageLoader()
        {
            ShowLoader(true);
        }

        private void HidePageLoader()
        {
            HideLoader();
        }
        #endregion
        #endregion
    }
}
