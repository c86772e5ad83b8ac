/*
 * Collects the billing address and secondary phone number that precede adding a payment card, then
 * hands them to the card entry page. The constructor resolves the country, state, phone,
 * billing-address and payment managers, hands each this view model, and registers callbacks that
 * re-evaluate NextCommand. InitializeAwareAsync copies navigation parameters into fields and the
 * payment manager. OnNavigatedToAsync then loads card types, countries, the company address and
 * the initial selections, and it reads those fields, so it relies on InitializeAwareAsync having
 * run first. On submit the collected values are written into the shared navigation parameters and
 * forwarded, and back or tab navigation asks for confirmation when DataHasChanged reports edits.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using DomainModelsPaymentMethodsEnum = GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.PaymentProviderType;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    /// <summary>
    /// The base class supplies ShowAdditionalAgreements, the agreement checkbox flags read in
    /// ValidateFields and the shared _navigationParameters that submit and skip mutate and forward.
    /// </summary>
    public sealed class AddCardBillingAddressPageViewModel : BaseAgreementsViewModel
    {
        private readonly IPhoneNumberManager _phoneNumberManager;
        private readonly IStateManager _stateManager;
        private readonly IBillingAddressManager _billingAddressManager;
        private readonly ICardAddressPaymentManager _paymentManager;
        private readonly ICountryManager _countriesManager;
        private readonly ICompanyPickerService _companyPicker;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        /// <summary>
        /// Set only in SetUpRegistrationJourney; it steers card type loading, company address
        /// loading, the skip target and whether the subtitle shows.
        /// </summary>
        private bool _isRegistrationJourney;
        private bool _showFAQ;
        /// <summary>
        /// Read only when the company-payment or additional-agreements flag arrives; feeds the
        /// ProductType override, which falls back to None while this stays null.
        /// </summary>
        private PlanPrice? _membershipWithPrice;
        /// <summary>
        /// True while the leave confirmation popup is open, so a second navigation request during
        /// that time is refused instead of stacking popups.
        /// </summary>
        private bool _isShowingPrompt;
        /// <summary>
        /// Read from navigation; passed to the card type lookup unless GetCentreNumber suppresses
        /// it, and always passed to the FAQ page.
        /// </summary>
        private int _centreNumber;
        private Country _selectedCountry;
        /// <summary>
        /// Read only for personal payment methods and forwarded unchanged on submit.
        /// </summary>
        private ObservableCollection<CentreTransaction>? _scheduledTransactionsSpecificToCentreCredit;
        /// <summary>
        /// Snapshots taken at the end of PopulateData; DataHasChanged compares the live selections
        /// against them.
        /// </summary>
        private Country? _initialSelectedCountry;
        private Country? _selectedPhoneNumberCountry;
        private bool _showAdditionalAgreements;
        private bool _useCompanyAddress;
        /// <summary>
        /// Starts true and becomes false only when arriving from the create-account address flow;
        /// false makes ValidateFields skip the address checks and submit omit the address.
        /// </summary>
        private bool _showAddressInputs = true;
        /// <summary>
        /// Loaded on every forward navigation and used in place of the typed fields when
        /// UseCompanyAddress is on.
        /// </summary>
        private Address? _companyAddress;
        /// <summary>
        /// Account and migration token are both passed to GetCompanyAddress.
        /// </summary>
        private Account? _account;
        private string? _migrationToken;

        /// <summary>
        /// Each manager receives this view model through Init before any callback is registered.
        /// </summary>
        public AddCardBillingAddressPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<AddCardBillingAddressPageViewModel> dependencyWrapper) : base(baseService)
        {
            _countriesManager = dependencyWrapper.Get<ICountryManager>();
            _stateManager = dependencyWrapper.Get<IStateManager>();
            _phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            _companyPicker = dependencyWrapper.Get<ICompanyPickerService>();
            _billingAddressManager = dependencyWrapper.Get<IBillingAddressManager>();
            _paymentManager = dependencyWrapper.Get<ICardAddressPaymentManager>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();

            _countriesManager.Init(this);
            _stateManager.Init(this);
            _phoneNumberManager.Init(this);
            _billingAddressManager.Init(this);
            _paymentManager.Init(this);

            // Payment method changes, phone validation and billing address field changes all route
            // to OnCardMethodChanged, so NextCommand is re-evaluated whenever any of them changes.
            _paymentManager.SetupPaymentMethodUpdatedAction(OnCardMethodChanged);
            PhoneNumberManager.SetGeneralValidationAction(OnCardMethodChanged);
            BillingAddressManager.SetUpInitialBillingAddressValidations(BillingAddressManagerPropertyChanged, OnCardMethodChanged);
            // The three picker commands share one predicate, so all of them are disabled while
            // IsBusy is true.
            CountryPickerCommand = new CustomAsyncCommand(OnCountryPickerCommand, () => CanExecuteCountryPickerCommand);
            PhoneCountryPickerCommand = new CustomAsyncCommand(OnPhoneCountryPickerCommand, () => CanExecuteCountryPickerCommand);
            SelectStateCommand = new CustomAsyncCommand(OnSelectStateCommand, () => CanExecuteCountryPickerCommand);
            // CanExecuteNextCommand runs the full ValidateFields check, but only when
            // RaiseCanExecuteChanged fires, which is why setters and callbacks raise it
            // explicitly.
            NextCommand = new CustomAsyncCommand(OnSubmitCommand, () => CanExecuteNextCommand);
            SkipCommand = new CustomAsyncCommand(OnSkipCommand);
            // The predicate receives the raw command argument; null, empty or non-string arguments
            // all disable validation.
            ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(OnValidatePhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);
            OpenFAQCommand = new CustomAsyncCommand(OpenFAQ);
        }

        //Properties
        public IPhoneNumberManager PhoneNumberManager => _phoneNumberManager;
        public IStateManager StateManager => _stateManager;
        public IBillingAddressManager BillingAddressManager => _billingAddressManager;
        public ICardAddressPaymentManager PaymentManager => _paymentManager;

        #region commands
        public IAsyncCommand CountryPickerCommand { get; }
        public IAsyncCommand PhoneCountryPickerCommand { get; }
        public IAsyncCommand SelectStateCommand { get; }
        public override IAsyncCommand NextCommand { get; }
        public IAsyncCommand SkipCommand { get; }
        public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }
        public IAsyncCommand OpenFAQCommand { get; }
        #endregion

        #region flags
        public bool CanExecuteCountryPickerCommand => !IsBusy;
        public bool CanChangeCountry => _countriesManager.HasCountries;
        /// <summary>
        /// Both conditions must hold: a fully valid form still leaves Next disabled until the
        /// payment manager has available payment info.
        /// </summary>
        public bool CanExecuteNextCommand => ValidateFields() && _paymentManager.AvailablePaymentInfo != null;

        public bool CanExecuteValidatePhoneNumberCommand(object arg)
        {
            return !string.IsNullOrEmpty(arg as string);
        }
        #endregion

        #region Visuals
        /// <summary>
        /// The title is translated in title case, while PageHeader uses the plain translation and
        /// also titles the leave confirmation popup.
        /// </summary>
        public string PageTitle => _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
            ? Translator.Translate(StringKeys.CreatePersonalCardPageTitle, letterCase: LetterCase.Title)
            : Translator.Translate(StringKeys.CreateCompanyCardPageTitle, letterCase: LetterCase.Title);

        public string PageHeader => _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
            ? Translator[StringKeys.CreatePersonalCardPageTitle]
            : Translator[StringKeys.CreateCompanyCardPageTitle];

        /// <summary>
        /// Only personal cards have a subtitle, and PageSubtitleShown additionally requires the
        /// registration journey.
        /// </summary>
        public string? PageSubtitle => _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled
            ? Translator[StringKeys.CreatePersonalCardPageSubtitle]
            : null;

        public bool PageSubtitleShown => PageSubtitle is not null && IsRegistrationJourney;
        #endregion

        /// <summary>
        /// The phone country follows the billing country only while it still equals the old billing
        /// country and was not picked by hand. For example, if both are one country and the user
        /// picks another billing country, the phone country moves with it; after a manual phone
        /// pick it stays. Both checks read _selectedCountry before SetProperty overwrites it, so
        /// they must come first.
        /// </summary>
        public Country SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                if (_phoneNumberManager.PhoneSecondaryCountry is not null && _phoneNumberManager.PhoneSecondaryCountry == _selectedCountry && _phoneNumberManager.IsSecondaryPhoneCountryManuallySelected is false)
                {
                    _phoneNumberManager.PhoneSecondaryCountry = value;
                }

                // Revalidates an existing secondary number only on a real country change, so its
                // validity reflects the phone country possibly updated just above.
                if (value != _selectedCountry && _phoneNumberManager.PhoneSecondary?.Value?.IsNullOrEmpty() is false)
                {
                    ValidatePhoneNumberCommand.Execute(_phoneNumberManager.PhoneSecondary.Value);
                }

                SetProperty(ref _selectedCountry, value, nameof(SelectedCountry));

                OnPropertyChanged(nameof(CanChangeCountry));
                // HasMandatoryPostCode reads the selected country's options, so it is raised here
                // before the postcode rule is re-synced below.
                OnPropertyChanged(nameof(HasMandatoryPostCode));

                // The state selection is realigned to the new country before the postcode rule and
                // NextCommand are refreshed.
                _stateManager.SetCountyBasedOnCountryCode(_selectedCountry);

                BillingAddressManagerPropertyChanged();

                NextCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Toggling this switches ValidateFields between company and typed address checks, hence
        /// the NextCommand refresh.
        /// </summary>
        public bool UseCompanyAddress
        {
            get => _useCompanyAddress;
            set
            {
                SetProperty(ref _useCompanyAddress, value, nameof(UseCompanyAddress));
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        public Address? CompanyAddress
        {
            get => _companyAddress;
            set => SetProperty(ref _companyAddress, value, nameof(CompanyAddress));
        }

        public bool IsRegistrationJourney => _isRegistrationJourney;
        /// <summary>
        /// WorldPay or Ingenico connect providers always require a postcode; otherwise the country
        /// option decides, and a missing country or options yields false.
        /// </summary>
        public bool HasMandatoryPostCode => _paymentManager.IsWorldPayOrIngenicoConnectPaymentProvider
            ? true
            : SelectedCountry?.Options?.IsPostCodeMandatory is true;

        public bool ShowAddressInputs
        {
            get => _showAddressInputs;
            set => SetProperty(ref _showAddressInputs, value, nameof(ShowAddressInputs));
        }

        public bool ShowFAQ
        {
            get => _showFAQ;
            set => SetProperty(ref _showFAQ, value, nameof(ShowFAQ));
        }

        /// <summary>
        /// These overrides feed the base agreements view model with the centre and product context.
        /// </summary>
        protected override int CentreNumber => _centreNumber;
        protected override ProductType ProductType => _membershipWithPrice?.ProductType ?? ProductType.None;

        /// <summary>
        /// A local async function wraps the work. Back navigation re-reads nothing, so edits
        /// survive returning from the card page. Otherwise the parameters are kept as the shared
        /// set that submit and skip later update and forward.
        /// </summary>
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            return InitializeCustomAsyncBehaviour(navigationParameters);

            async Task InitializeCustomAsyncBehaviour(INavigationParameters navigationParameters)
            {
                await base.InitializeAwareAsync(navigationParameters);
                switch (navigationParameters.NavigationMode)
                {
                    case NavigationMode.Back:
                        break;
                    default:
                        _navigationParameters = navigationParameters;

                        PropertiesUpdates(navigationParameters);
                        MembershipWithPriceUpdates(navigationParameters);

                        // Registration setup is skipped for personal methods, for payments and
                        // when the redirect flag is present and true; an absent flag counts as
                        // false.
                        if (_paymentManager.IsPersonalPaymentMethod is false
                            && _paymentManager.IsPayment is false
                            && (navigationParameters.TryGetValue(Constants.Navigation.Keys.MultiplePaymentCardsRedirecting, out bool isRedirecting) && isRedirecting) is false)
                        {
                            SetUpRegistrationJourney(navigationParameters);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Back navigation only hides the loader, leaving the loaded data in place.
        /// </summary>
        public override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            return CustomOnNavigatedToAsync(navigationParameters, cancellationToken);

            async Task CustomOnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                if (navigationParameters.NavigationMode == NavigationMode.Back)
                {
                    HideLoader();
                    return;
                }

                ShowLoader();

                // Card types and countries load concurrently; the company address waits for them
                // because it takes the country list, and PopulateData runs last because it selects
                // from that list.
                await Task.WhenAll(LoadScreenDataAsync(cancellationToken), LoadCountriesAsync(cancellationToken));
                await LoadCompanyAddress(cancellationToken);
                await PopulateData(cancellationToken);

                HideLoader();
            }
        }

        /// <summary>
        /// While the popup is open every request is refused. Back and tab navigation leave freely
        /// when nothing changed and otherwise follow the user's popup answer; all other navigation
        /// modes defer to the base class.
        /// </summary>
        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            return CustomAfterNavigateAsync(navigationParameters);

            async Task<bool> CustomAfterNavigateAsync(INavigationParameters navigationParameters)
            {
                if (_isShowingPrompt)
                {
                    return false;
                }

                if (navigationParameters?.NavigationMode == NavigationMode.Back ||
                    navigationParameters?.NavigationMode == NavigationMode.TabSelection)
                {
                    if (!DataHasChanged())
                    {
                        return true;
                    }

                    NavigationParameters popupNavigationParameters = new NavigationParameters()
                    {
                        { Constants.Navigation.Keys.LeaveConfirmationTitleKey, PageHeader },
                    };

                    _isShowingPrompt = true;
                    var isLeavingCurrentPage = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupNavigationParameters);
                    _isShowingPrompt = false;

                    return isLeavingCurrentPage;
                }

                var baseLeaveResult = await base.CanNavigateFromAsync(navigationParameters);

                return baseLeaveResult;
            }
        }

        /// <summary>
        /// Every manager given this view model in the constructor is destroyed here after the base
        /// class.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            _billingAddressManager.Destroy();
            _paymentManager.Destroy();
            _countriesManager.Destroy();
            _stateManager.Destroy();
            _phoneNumberManager.Destroy();
        }

        /// <summary>
        /// ValidateFields returns false while busy, so each busy change must re-evaluate
        /// NextCommand.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            OnCardMethodChanged();
        }

        //Private methods
        private void PropertiesUpdates(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constants.Navigation.Keys.IsPersonalPaymentMethodKey, out bool isPersonalPaymentMethod))
            {
                _paymentManager.IsPersonalPaymentMethod = isPersonalPaymentMethod;

                if (_paymentManager.IsPersonalPaymentMethod)
                {
                    navigationParameters.TryGetValue(Constants.Navigation.Keys.IsFirstPersonalPaymentMethodKey, out bool? isFirstPersonalPaymentWithExistingAccount);
                    navigationParameters.TryGetValue(Constants.Navigation.Keys.IsShowAdditionalAgreementsKey, out bool isComplete);
                    navigationParameters.TryGetValue(Constants.Navigation.Keys.IsShowFAQKey, out bool isShowFAQ);
                    _paymentManager.SetPersonalPaymentData(isFirstPersonalPaymentWithExistingAccount ?? default, isComplete, isShowFAQ);

                    navigationParameters.TryGetValue(Constants.Navigation.Keys.ScheduledTransactionsSpecificToCentreCredit, out _scheduledTransactionsSpecificToCentreCredit);
                }
            }
        }

        /// <summary>
        /// Membership price and the agreement and FAQ flags are read only for a first company
        /// payment or when additional agreements are requested; ShowFAQ mirrors the agreements
        /// flag.
        /// </summary>
        private void MembershipWithPriceUpdates(INavigationParameters navigationParameters)
        {
            navigationParameters.TryGetValue(Constants.Navigation.Keys.AccountKey, out _account);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.MigrationToken, out _migrationToken);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.CentreNumber, out _centreNumber);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.ShowAdditionalAgreementsKey, out _showAdditionalAgreements);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.CentreNumber, out _centreNumber);

            navigationParameters.TryGetValue(Constants.Navigation.Keys.IsFirstCompanyPaymentWithExistingAccountKey, out bool isCompanyPayment);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.IsShowAdditionalAgreementsKey, out bool isShowAdditionalAgreements);

            if (isCompanyPayment || isShowAdditionalAgreements)
            {
                navigationParameters.TryGetValue(Constants.Navigation.Keys.MembershipWithPriceKey, out _membershipWithPrice);

                ShowAdditionalAgreements = isShowAdditionalAgreements;
                ShowFAQ = isShowAdditionalAgreements;
            }

            // Arriving from the create-account address flow hides the inputs, which makes
            // ValidateFields return true once agreements pass and stops submit from sending an
            // address.
            if (navigationParameters.TryGetValue(Constants.Navigation.Keys.FromCreateAccountAddressFlow, out bool isFromCreateAccountAddressFlow) && isFromCreateAccountAddressFlow)
            {
                ShowAddressInputs = false;
            }

            // Company payment data is stored before the dependent properties are raised so
            // bindings read the new values.
            _paymentManager.SetCompanyPaymentData(isCompanyPayment, isShowAdditionalAgreements, false);
            _paymentManager.RaisePaymentMethodDependedPropertiesChanged();
        }

        /// <summary>
        /// Assigning SelectedCountry goes through the setter, so the phone country, state, postcode
        /// rule and NextCommand all update.
        /// </summary>
        private void SetUpRegistrationJourney(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constants.Navigation.Keys.IsRegistrationJourneyKey, out bool isRegistrationJourney))
            {
                _isRegistrationJourney = isRegistrationJourney;
                OnPropertyChanged(nameof(IsRegistrationJourney));
            }

            if (navigationParameters.TryGetValue(Constants.Navigation.Keys.RegistrationToken, out string migrationToken))
            {
                _paymentManager.RegistrationToken = migrationToken;
            }

            if (navigationParameters.TryGetValue(Constants.Navigation.Keys.SelectedCountryKey, out Country country))
            {
                SelectedCountry = country;
            }

            navigationParameters.TryGetValue(Constants.Navigation.Keys.RegistrationStatus, out string? registrationStatus);
            // A missing or unparsable status leaves the enum at its default value, which never
            // matches PendingCreditReview.
            Enum.TryParse(registrationStatus, out RegistrationStatus parsedRegistrationStatus);

            navigationParameters.TryGetValue(Constants.Navigation.Keys.IsFirstCompanyPaymentWithExistingAccountKey, out bool isCompanyPayment);
            navigationParameters.TryGetValue(Constants.Navigation.Keys.CompanyHasCreditNodeKey, out bool companyHasCredit);
            // For example, a first company payment with a credit node gives true; so does a
            // PendingCreditReview status, whatever the company flags say.
            bool isCreditReview = (isCompanyPayment && companyHasCredit) || parsedRegistrationStatus == RegistrationStatus.PendingCreditReview;

            _paymentManager.UpdateCompanySetupStepper(IsRegistrationJourney, isCreditReview);
        }

        /// <summary>
        /// The postcode flag is raised on the main thread because it is bound and the load may
        /// resume elsewhere.
        /// </summary>
        private async Task LoadCountriesAsync(CancellationToken cancellationToken = default)
        {
            await _countriesManager.LoadCountries(cancellationToken);

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                OnPropertyChanged(nameof(HasMandatoryPostCode));
            });
        }

        /// <summary>
        /// A failed card type lookup skips everything below, including the dependent property
        /// refresh.
        /// </summary>
        private async Task LoadScreenDataAsync(CancellationToken cancellationToken = default)
        {
            bool result = await _paymentManager.GetAvailableCardTypes(_isRegistrationJourney, GetCentreNumber(), cancellationToken);

            if (result)
            {
                OnPropertyChanged(nameof(CanChangeCountry));

                switch (_paymentManager.PaymentProvider)
                {
                    // An unknown provider hides the loader early so the error toast is visible;
                    // the remaining loads still run.
                    case DomainModelsPaymentMethodsEnum.Unknown:
                        {
                            HideLoader();
                            ToastService.Error(null, Translator[StringKeys.ErrorPaymentProviders]);
                        }
                        break;
                    case DomainModelsPaymentMethodsEnum.Ingenico:
                    case DomainModelsPaymentMethodsEnum.WorldPay:
                    default:
                        break;
                }

                _paymentManager.RaisePaymentMethodDependedPropertiesChanged();
            }
        }

        /// <summary>
        /// A country already chosen from the registration parameters only drives the phone country;
        /// otherwise the contact or profile country is tried, then the first country in the list.
        /// </summary>
        private async Task PopulateData(CancellationToken cancellationToken = default)
        {
            if (_selectedCountry is not null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    _phoneNumberManager.PhoneSecondaryCountry = _selectedCountry;
                });
            }
            else
            {
                await LoadCountryIsoCode(cancellationToken);

                if (SelectedCountry is null)
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        // An empty country list leaves SelectedCountry null, which also skips the
                        // state load below.
                        SelectedCountry = _countriesManager.Countries.FirstOrDefault();
                        _phoneNumberManager.PhoneSecondaryCountry = SelectedCountry;
                    });
                }
            }

            // The snapshots are taken after all automatic selection so initial choices are not
            // counted as user edits.
            _selectedPhoneNumberCountry = _phoneNumberManager.PhoneSecondaryCountry;
            _initialSelectedCountry = SelectedCountry;

            if (SelectedCountry is not null)
            {
                await _stateManager.LoadStates(SelectedCountry, cancellationToken);
            }
        }

        /// <summary>
        /// The result is assigned on the main thread because CompanyAddress is bound to the view.
        /// </summary>
        private async Task LoadCompanyAddress(CancellationToken cancellationToken = default)
        {
            Address address = await _paymentManager.GetCompanyAddress(_isRegistrationJourney, _account, _migrationToken, _countriesManager.Countries, cancellationToken);
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                CompanyAddress = address;
            });
        }

        /// <summary>
        /// Employees try the contact country first; non-employees, or employees with an empty
        /// result, fall back to the profile. The code is matched on the three-letter ISO code, and
        /// no match leaves the selection untouched.
        /// </summary>
        private async Task LoadCountryIsoCode(CancellationToken cancellationToken = default)
        {
            string? countryIsoCode = null;
            if (UserContext.HasPermission(Constants.Permissions.IsEmployee))
            {
                string? countryIsoCodeFromContact = await _paymentManager.GetCountryIsoCodeFromContact(cancellationToken);

                countryIsoCode = countryIsoCodeFromContact;
            }

            if (countryIsoCode.IsNullOrEmpty())
            {
                string? countryIsoCodeFromProfile = await _paymentManager.GetCountryIsoCodeFromProfile(cancellationToken);

                countryIsoCode = countryIsoCodeFromProfile;
            }

            if (countryIsoCode.IsNullOrEmpty() is false)
            {
                Country country = _countriesManager.Countries.FirstOrDefault(a => (a.IsoCodeThreeLetter == countryIsoCode));

                if (country is not null)
                {
                    SelectedCountry = country;
                    _phoneNumberManager.PhoneSecondaryCountry = country;
                }
            }
        }

        /// <summary>
        /// Keeps the postcode's required rule in step with HasMandatoryPostCode. The rule is added
        /// only when no rules exist, so repeated calls do not stack it; when not mandatory,
        /// whichever rule comes first is removed.
        /// </summary>
        private void BillingAddressManagerPropertyChanged()
        {
            if (HasMandatoryPostCode)
            {
                if (!BillingAddressManager.Postcode.ValidationRules.Any())
                {
                    BillingAddressManager.Postcode.AddRule(new GalroNex.Pantheon.Models.Validation.RequiredValidationRule<string>
                    {
                        ValidationMessage = Translator[StringKeys.PostcodeRequiredValidation],
                    });
                }
            }
            else
            {
                IValidationRule<string>? validationRule = BillingAddressManager.Postcode?.ValidationRules?.FirstOrDefault();

                if (validationRule is null)
                {
                    return;
                }

                BillingAddressManager.Postcode.RemoveRule(validationRule);
            }
        }

        /// <summary>
        /// The picker callback sets the country through the setter, running its side effects, and
        /// then reloads the states for it.
        /// </summary>
        private async Task OnCountryPickerCommand()
        {
            await _companyPicker.SelectCountry(
                _countriesManager,
                SelectedCountry,
                new CustomAsyncCommand<Country>(OnValueChanged));
            async Task OnValueChanged(Country arg)
            {
                SelectedCountry = arg;
                await _stateManager.LoadStates(SelectedCountry, default);
            }
        }

        /// <summary>
        /// Marking the phone country as manual stops later billing country changes from overriding
        /// it, and the current number is revalidated for the new dial code.
        /// </summary>
        private async Task OnPhoneCountryPickerCommand()
        {
            await _companyPicker.SelectCountry(
                _countriesManager,
                _phoneNumberManager.PhoneSecondaryCountry,
                new Command<Country>(OnValueChanged),
                showDialCodes: true);
            void OnValueChanged(Country arg)
            {
                _phoneNumberManager.PhoneSecondaryCountry = arg;
                _phoneNumberManager.IsSecondaryPhoneCountryManuallySelected = true;
                ValidatePhoneNumberCommand.Execute(_phoneNumberManager.PhoneSecondary.Value);
            }
        }

        /// <summary>
        /// Selecting a state re-evaluates Next because ValidateAddressFields requires one for some
        /// countries.
        /// </summary>
        private async Task OnSelectStateCommand()
        {
            await _companyPicker.SelectState(_countriesManager, SelectedCountry, _stateManager.County, _stateManager.StatePickerLabelTranslation, new Command<State>(OnValueChanged));
            void OnValueChanged(State arg)
            {
                _stateManager.County = arg;
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Values are written into the shared parameter set so the card page receives them along
        /// with everything that arrived here. The default flag falls back to IsPrimary when
        /// IsDefaultPaymentMethod is null.
        /// </summary>
        private async Task OnSubmitCommand()
        {
            _navigationParameters.Update(Constants.Navigation.Keys.OnlyKeepWithFeatureToggle, _paymentManager.AvailablePaymentInfo);

            _navigationParameters.Update(Constants.Navigation.Keys.AddCardDefault, _paymentManager.IsDefaultPaymentMethod ?? _paymentManager.IsPrimary);
            _navigationParameters.Update(Constants.Navigation.Keys.IsPersonalPaymentMethodKey, _paymentManager.IsPersonalPaymentMethod);
            _navigationParameters.Update(Constants.Navigation.Keys.IsFirstPersonalPaymentMethodKey, _paymentManager.IsFirstPersonalPaymentMethod);
            _navigationParameters.Update(Constants.Navigation.Keys.ShowAdditionalAgreementsKey, _showAdditionalAgreements);
            _navigationParameters.Update(Constants.Navigation.Keys.ScheduledTransactionsSpecificToCentreCredit, _scheduledTransactionsSpecificToCentreCredit);

            if (ShowAddressInputs)
            {
                _navigationParameters.Update(Constants.Navigation.Keys.AddressKey, GetAddressForUpdate());
            }

            await NavigationService.NavigateAsync<AddCreditDebitCardPageViewModel>(_navigationParameters);
        }

        /// <summary>
        /// The registration journey replaces the root with a navigation page for profile
        /// completion, carrying the countries and selection; otherwise the tabbed main page
        /// replaces it without parameters.
        /// </summary>
        private async Task OnSkipCommand()
        {
            if (IsRegistrationJourney)
            {
                _navigationParameters.Update(Constants.Navigation.Keys.CountriesKey, _countriesManager.Countries);
                _navigationParameters.Update(Constants.Navigation.Keys.SelectedCountryKey, _selectedCountry);

                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(_navigationParameters);
            }
            else
            {
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
            }
        }

        private async Task OnValidatePhoneNumberCommand(string arg)
        {
            await _phoneNumberManager.ValidatePhoneSecondaryNumber(arg);
        }

        #region Manager common methods
        /// <summary>
        /// Any single difference counts as a change. A non-empty secondary phone number counts on
        /// its own, even when it matches its initial value.
        /// </summary>
        private bool DataHasChanged()
        {
            if (SelectedCountry != _initialSelectedCountry)
            {
                return true;
            }

            if (_billingAddressManager.InitalBillingAddressHasChanged(SelectedCountry) is true)
            {
                return true;
            }

            if (_stateManager.InitialStateValueHasChanged is true)
            {
                return true;
            }

            if (_phoneNumberManager.PhoneSecondaryCountry != _selectedPhoneNumberCountry)
            {
                return true;
            }

            if (_phoneNumberManager.InitialPhoneSecondaryHasChanged is true || !_phoneNumberManager.PhoneSecondary.Value.IsNullOrEmpty())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks run in order: busy, unchecked agreements, hidden inputs (which pass without phone
        /// or address checks), a missing default choice, then company or typed address.
        /// </summary>
        private bool ValidateFields()
        {
            if (IsBusy is true)
            {
                return false;
            }

            if (ShowAdditionalAgreements && (IsMonthlyInvociesPaymentsChecked is false || ArePoliciesChecked is false))
            {
                return false;
            }

            if (ShowAddressInputs is false)
            {
                return true;
            }

            // For example, with personal cards enabled, a company card that is not a product
            // payment and no default choice made, Next stays disabled until the user chooses.
            if (_paymentManager.IsDefaultPaymentMethod is null
                && _paymentManager.IsPersonalPaymentMethod is false
                && _paymentManager.IsProductPayment is false
                && _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled)
            {
                return false;
            }

            if (UseCompanyAddress)
            {
                return ValidateCompanyAddress();
            }
            else
            {
                return ValidateAddressFields();
            }
        }

        /// <summary>
        /// The company address still needs a valid secondary phone number.
        /// </summary>
        private bool ValidateCompanyAddress()
        {
            if (CompanyAddress is not null && _phoneNumberManager.IsSecondaryPhoneNumberValid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Typed addresses need the mandatory fields, a country, a valid phone number and a state
        /// when the country requires one.
        /// </summary>
        private bool ValidateAddressFields()
        {
            if (!_billingAddressManager.MandatoryBillingAddressFieldsAreValid)
            {
                return false;
            }
            if (SelectedCountry == null)
            {
                return false;
            }
            if (_phoneNumberManager.IsSecondaryPhoneNumberValid is false)
            {
                return false;
            }
            if (SelectedCountry.Options.IsStateMandatory && _stateManager.County == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The phone number and its country are attached in both branches. The state id is
        /// formatted with the invariant culture, so the digits do not depend on device locale.
        /// </summary>
        private ExtendedAddress GetAddressForUpdate()
        {
            var address = UseCompanyAddress ?
                CompanyAddress.ToExtendedAddress() :
                new ExtendedAddress
                {
                    AddressLine1 = BillingAddressManager.BillingAddressLine1.Value,
                    AddressLine2 = BillingAddressManager.BillingAddressLine2,
                    AddressLine3 = BillingAddressManager.BillingAddressLine3,
                    City = BillingAddressManager.City.Value,
                    Country = SelectedCountry.Name,
                    CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                    CountyStateProvince = _stateManager.County?.StateName,
                    CountyStateProvinceId = _stateManager.County?.Id.ToString(CultureInfo.InvariantCulture),
                    Postcode = BillingAddressManager.Postcode.Value
                };

            address.PhoneNumber = _phoneNumberManager.PhoneSecondary.GetPhoneNumberForUpdate(_phoneNumberManager.PhoneSecondaryCountry);
            address.PhoneNumberCountry = _phoneNumberManager.PhoneSecondaryCountry;

            return address;
        }
        #endregion

        /// <summary>
        /// For example, with personal cards enabled and IsPayment false the lookup gets null; in
        /// every other case it gets _centreNumber, which stays 0 if none was passed.
        /// </summary>
        private int? GetCentreNumber()
        {
            return _uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled && _paymentManager.IsPayment is false
                ? null
                : _centreNumber;
        }

        /// <summary>
        /// Builds a fresh parameter set rather than the shared one, so FAQ navigation does not
        /// alter what submit forwards.
        /// </summary>
        private async Task OpenFAQ()
        {
            NavigationParameters navigationParameters = new NavigationParameters()
            {
                // The FAQ page reads the product type under its own key; card payments have no product of their own.
                { NavigationParameter.ProductType, ProductType.None },
                { Constants.Navigation.Keys.CentreNumber, _centreNumber }
            };

            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(navigationParameters);
        }

        #region Validation methods
        /// <summary>
        /// Marshals the refresh to the main thread without awaiting it, so manager callbacks and
        /// setters can call it from any thread.
        /// </summary>
        private void OnCardMethodChanged()
        {
            DeviceExtensions.InvokeOnMainThreadAndForget(OnMainUiThread);

            void OnMainUiThread()
            {
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Event-handler shaped overload that ignores the sender and arguments and forwards to
        /// OnCardMethodChanged.
        /// </summary>
        private void BillingAddressManagerPropertyChanged(object? sender, EventArgs e)
        {
            OnCardMethodChanged();
        }
        #endregion
    }
}
