/*
 * Runs the company-details step where a user either creates a company account from a form or asks
 * to join an existing account by reference number. The constructor gives this view model to the
 * country, phone, state, tax, fiscal-data and company managers, which hold most of the form state,
 * and wires each field change to re-evaluate NextCommand. InitializeAwareAsync reads the journey
 * flags and purchase data from navigation, settles the country from several sources, fills the
 * form from a loaded account when there is one, then loads states and fiscal data for that
 * country. ExecuteContinueCommand then branches on the journey: virtual office and membership
 * continue to card entry, join sends a request, and otherwise the account is created and the user
 * is routed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Diagnostics.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Onboarding;
using GalroNex.Pantheon.Models.Models.Products;
using GalroNex.Pantheon.Models.Validation;
using Rg.Plugins.Popup.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        private const string TeamRequestsPath = "team/requests";
        private readonly IRegistrationAccountRemoteService _accountRegistrationService;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IRegistrationRemoteService _registrationService;
        private readonly IRegistrationPaymentRemoteService _registrationPaymentRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IAddCardCoordinator _cardCoordinator;
        private readonly IAuthService _authService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly ISwitchableAccountsRemoteService _switchAccountsRemoteService;
        /// <summary>
        /// Options for the reference-type picker of a join request. GetReferenceTypes clears and
        /// refills this list, and its first entry becomes the default SelectedReferenceType.
        /// </summary>
        private readonly List<ReferenceTypePickerModel> _referenceTypes;
        private string _country;
        private string _stateOrRegion;
        /// <summary>
        /// When a FromCentre parameter is passed, this is that centre's CentreNumber. Otherwise it
        /// comes from the CentreNumber parameter, and it stays 0 when neither is passed.
        /// </summary>
        private int _centreNumber;
        /// <summary>
        /// Passed to the review page under the Centre key after card entry in the virtual office
        /// journey.
        /// </summary>
        private Centre _fromCentre;
        private bool _createNewAccount;
        private Validatable<string> _referenceNumber;
        /// <summary>
        /// The company account that the virtual office and membership journeys work on. It comes
        /// from CurrentAccount in navigation; in the virtual office journey it is replaced by the
        /// account loaded for UserContext.AccountId, and later by the account model built from the
        /// form. Whether it has an Id decides how UpdateFiscalDataAsync loads the fiscal status.
        /// </summary>
        private Account _account;
        /// <summary>
        /// This and the purchase fields below are read from navigation only in the virtual office
        /// or membership journey. They are passed on unchanged to the review page after the card is
        /// added.
        /// </summary>
        private PlanPrice _planPrice;
        /// <summary>
        /// The whole navigation parameter set of a membership journey. ExecuteContinueCommand
        /// copies it key by key into the add-card navigation.
        /// </summary>
        private INavigationParameters _membershipDetails;
        private List<ProductPriceLineItem> _productPriceLineItems;
        private List<ProductDetailsItem> _productDetailsItems;
        private ProductPlan _productPlan;
        private DateTime _actualStart;
        private string _tcVersion;
        private AgreementTypeRange _selectedSession;
        private string _minStartDate;
        private Country _selectedVoCountry;
        private Country _selectedPhoneCountry;
        private ReferenceTypePickerModel _selectedReferenceType;
        private bool _isRegistrationJourney;
        /// <summary>
        /// The registration sign-in token. While registering, the profile read, the tax check,
        /// account creation and the join request are sent with it; outside registration it is left
        /// unset.
        /// </summary>
        private string _registrationToken;
        private bool _isVoJourney;
        private bool _isMembershipJourney;
        private bool _vatYesSelection;
        private bool _vatNoSelection;
        private bool _isInitialLoad = true;
        private FiscalStatusType _fiscalStatusType;
        /// <summary>
        /// Re-entrancy guard for UpdateFiscalDataAsync. It is true only while UpdateFiscalData
        /// runs, so a nested request for the same update skips that call.
        /// </summary>
        private bool _isUpdatingFiscalData;
        /// <summary>
        /// Both names are required and are prefilled from UserContext in the membership journey.
        /// They are sent on together as the UserName parameter when the card page opens.
        /// </summary>
        private Validatable<string> _firstName = new Validatable<string>();
        private Validatable<string> _lastName = new Validatable<string>();

        public SetupCompanyAccountPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<BaseCompanyDetailsViewModel> companyDetailsWrapper,
            IDependencyWrapper<SetupCompanyAccountPageViewModel> dependencyWrapper)
            : base(baseService, companyDetailsWrapper)
        {
            // Each remote service is resolved once here and kept for the life of the view model.
            _accountRegistrationService = dependencyWrapper.Get<IRegistrationAccountRemoteService>();
            _registrationService = dependencyWrapper.Get<IRegistrationRemoteService>();
            _accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            _countriesRemoteService = dependencyWrapper.Get<ICountriesRemoteService>();
            _loginRemoteService = dependencyWrapper.Get<ILoginRemoteService>();
            _registrationPaymentRemoteService = dependencyWrapper.Get<IRegistrationPaymentRemoteService>();
            _paymentRemoteService = dependencyWrapper.Get<IPaymentRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _centreRemoteService = dependencyWrapper.Get<ICentreRemoteService>();
            _cardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _switchAccountsRemoteService = dependencyWrapper.Get<ISwitchableAccountsRemoteService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            // The managers get this view model first, because the validation hooks and the first
            // property writes below call into them.
            CountryManager.Init(this);
            PhoneNumberManager.Init(this);
            StateManager.Init(this);
            TaxManager.Init(this);
            FiscalDataManager.Init(this);
            CompanyManager.Init(this);
            // Whenever the phone manager runs its general validation, the same field-changed
            // handler runs with no sender. The phone commands also call this handler after they
            // validate a number.
            PhoneNumberManager.SetGeneralValidationAction(() => ExecuteFieldValueChanged(null, null));
            _referenceTypes = new List<ReferenceTypePickerModel>();
            // New-account mode is the default. Turning it off switches the form to a join request
            // by reference number and hides CountrySpecificForm.
            CreateNewAccount = true;
            ReferenceNumber = new Validatable<string>();
            ReferenceNumber.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.RequiredField]
            });
            // The list is filled before SelectedReferenceType is read, so the default is the first
            // option, or null if no option was added.
            GetReferenceTypes();
            SelectedReferenceType = _referenceTypes.FirstOrDefault();
            // Removed again in Destroy.
            ReferenceNumber.ValueChanged += ExecuteFieldValueChanged;
            FirstName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.RequiredField]
            });
            LastName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.RequiredField],
            });
            // A name change only makes NextCommand re-read its can-execute. These handlers read
            // NextCommand when they run, so no name may change before NextCommand is assigned
            // below.
            LastName.ValueChanged += (_, _) => NextCommand.RaiseCanExecuteChanged();
            FirstName.ValueChanged += (_, _) => NextCommand.RaiseCanExecuteChanged();
            // CanNext reads CanExecuteNextCommand, which is worked out again on each
            // RaiseCanExecuteChanged that the setters and handlers fire.
            NextCommand = new CustomAsyncCommand(ExecuteContinueCommand, CanNext);
            // Skip is disabled while busy. OnIsBusyChanged re-raises its can-execute so the button
            // follows IsBusy.
            SkipCommand = new CustomAsyncCommand(ExecuteSkipCommand, () => !IsBusy);
            CountryPickerCommand = new CustomAsyncCommand(ExecuteSelectCountryCommand, () => CanExecuteCountryPickerCommand);
            SelectStateCommand = new CustomAsyncCommand(ExecuteSelectStateCommand, () => !IsBusy);
            ReferenceTypePickerCommand = new CustomAsyncCommand(ExecuteSelectReferenceTypeCommand, () => CanExecuteReferenceTypePickerCommand);
            SelectFiscalStatusTypeCommand = new CustomAsyncCommand(ExecuteSelectFiscalStatusTypeCommand);
            // FiscalStatusDataChangedCommand runs the fiscal field handler with no sender.
            FiscalStatusDataChangedCommand = new Command(ExecuteFiscalStatusDataChanged);
            VatSelectionChangedCommand = new Command(ExecuteVatSelectionChanged);
            ValidateTaxVatNumberCommand = new CustomAsyncCommand(ExecuteValidateTaxVatNumber, () => !IsBusy);
            ValidatePrimaryPhoneNumberCommand =
                new CustomAsyncCommand<string>(ExecuteValidateTelephonePrimaryNumber, CanExecuteValidatePhoneNumberCommand);
            ValidateSecondaryPhoneNumberCommand =
                new CustomAsyncCommand<string>(ExecuteValidateTelephoneSecondaryNumber, CanExecuteValidatePhoneNumberCommand);
            SelectInvoicingOperatorCommand = new CustomAsyncCommand(ExecuteSelectInvoiceOperator);
            SelectSuggestOptionCommand =
                new CustomAsyncCommand<IList<ExtendedDataFieldOption>>(ExecuteSelectExtendedDataSuggestOptionCommand);
            OpenFAQCommand = new CustomAsyncCommand(ExecuteFrequentlyAskedQuestionsCommand);
        }

        private bool HasStateOrRegion => !_stateOrRegion.IsNullOrEmpty();
        
        public IAsyncCommand CountryPickerCommand { get; }

        public IAsyncCommand SelectStateCommand { get; }

        public IAsyncCommand ReferenceTypePickerCommand { get; }

        public IAsyncCommand SelectFiscalStatusTypeCommand { get; }

        public ICommand FiscalStatusDataChangedCommand { get; }

        public IAsyncCommand ValidateTaxVatNumberCommand { get; }

        public IAsyncCommand SkipCommand { get; }

        public IAsyncCommand NextCommand { get; }

        public ICommand VatSelectionChangedCommand { get; }

        public IAsyncCommand SelectInvoicingOperatorCommand { get; }

        public IAsyncCommand<IList<ExtendedDataFieldOption>> SelectSuggestOptionCommand { get; }
        
        public IAsyncCommand OpenFAQCommand { get; }

        public bool CanExecuteReferenceTypePickerCommand => !IsBusy;

        /// <summary>
        /// NextCommand's can-execute. It delegates to IsNextButtonEnabled, so every change that can
        /// affect form validity must call NextCommand.RaiseCanExecuteChanged for the button to
        /// update.
        /// </summary>
        public bool CanExecuteNextCommand => IsInputFieldValidOnFormAvailableAndNotBusySetupCompanyState();

        public bool CanExecuteSkipCommand => !IsBusy;

        public bool CanExecuteValidateTaxVatNumberCommand => !IsBusy;

        /// <summary>
        /// ShowToolbar and CanSkipSetup are computed from this flag, so the setter raises their
        /// change notices as well.
        /// </summary>
        public bool IsRegistrationJourney
        {
            get => _isRegistrationJourney;
            set
            {
                SetProperty(ref _isRegistrationJourney, value);
                OnPropertyChanged(nameof(ShowToolbar));
                OnPropertyChanged(nameof(CanSkipSetup));
            }
        }

        /// <summary>
        /// CountrySpecificForm depends on this flag, so the setter re-raises it.
        /// </summary>
        public bool CreateNewAccount
        {
            get => _createNewAccount;
            set
            {
                SetProperty(ref _createNewAccount, value);
                OnPropertyChanged(nameof(CountrySpecificForm));
            }
        }

        /// <summary>
        /// True once countries are held or their load has failed. InitializeAwareAsync raises its
        /// change after LoadCountries.
        /// </summary>
        public bool CanChangeCountry => CountryManager.HasCountries || CountryManager.CountriesLoadingFailed;

        public Validatable<string> ReferenceNumber
        {
            get => _referenceNumber;
            set => SetProperty(ref _referenceNumber, value);
        }

        /// <summary>
        /// The country's setter drives the country-dependent parts of the form. The backing field
        /// is named for the virtual office, but it serves every journey.
        /// </summary>
        public override Country SelectedCountry
        {
            get => _selectedVoCountry;
            set
            {
                // The phone manager gets the previous country and the new one, so this call must
                // come before SetProperty overwrites _selectedVoCountry. It runs even when the
                // same country is set again.
                PhoneNumberManager.SetUpPhoneCountriesBasedOnSelectedCountry(_selectedVoCountry, value);

                // The rest runs only on an actual change. Setting the same country twice does not
                // reload the county, the postcode rule, the tax labels or the VAT check.
                if (SetProperty(ref _selectedVoCountry, value))
                {
                    OnPropertyChanged(nameof(IsCountrySelected));
                    OnPropertyChanged(nameof(CountrySpecificForm));

                    // IsoCountryCode already reads the new country here, because the field was
                    // written just above.
                    StateManager.SetCountyBasedOnCountryCode(_selectedVoCountry, IsoCountryCode);
                    CountryManager.SetPostCodeValidation(SelectedCountry, BillingAddressManager.Postcode);
                    TaxManager.SetTaxVatLabels(IsoCountryCode);
                    ValidateMandatoryVat();
                    NextCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// False when there is no fiscal status or when RecoverVat is false or null. It is raised
        /// again after each fiscal data update and each VAT check.
        /// </summary>
        public bool ShouldShowVatSection => FiscalDataManager?.FiscalStatus?.RecoverVat == true;

        /// <summary>
        /// Passed to the review page as RecoverVat.
        /// </summary>
        public bool VatYesSelection
        {
            get => _vatYesSelection;
            set
            {
                SetProperty(ref _vatYesSelection, value);
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// ExecuteVatSelectionChanged copies this flag into TaxManager.IsNotVatRegistered.
        /// </summary>
        public bool VatNoSelection
        {
            get => _vatNoSelection;
            set
            {
                SetProperty(ref _vatNoSelection, value);
                NextCommand.RaiseCanExecuteChanged();
            }
        }
        
        /// <summary>
        /// Four translated words joined by single spaces in a fixed order: Company, Identification,
        /// Number, Optional.
        /// </summary>
        public string CompanyIdentifierTooltipTitle =>
            Translator[StringConstants.Company] + " " +
            Translator[StringConstants.Identification] + " " +
            Translator[StringConstants.Number] + " " +
            Translator[StringConstants.Optional];

        public ReferenceTypePickerModel SelectedReferenceType
        {
            get => _selectedReferenceType;
            set => SetProperty(ref _selectedReferenceType, value);
        }

        /// <summary>
        /// 3 steps while registering, otherwise 2.
        /// </summary>
        public int TotalSteps => _isRegistrationJourney ? 3 : 2;
        
        public bool IsVOJourney
        {
            get => _isVoJourney;
            set
            {
                SetProperty(ref _isVoJourney, value);
                OnPropertyChanged(nameof(NextButtonText));
            }
        }
        
        public bool IsMembershipJourney
        {
            get => _isMembershipJourney;
            set
            {
                SetProperty(ref _isMembershipJourney, value);
                OnPropertyChanged(nameof(NextButtonText));
            }
        }
        
        /// <summary>
        /// If both journey flags are set, the virtual office text wins. With neither set, the
        /// registration text is used.
        /// </summary>
        public string NextButtonText
        {
            get
            {
                if (IsVOJourney)
                {
                    return Translator.Translate(StringConstants.SignUp, letterCase: LetterCase.Upper);
                }
                if (IsMembershipJourney)
                {
                    return Translator.Translate(StringConstants.ContinueToPay, letterCase: LetterCase.Upper);
                }

                return Translator.Translate(StringConstants.ContinueRegistration, letterCase: LetterCase.Upper);
            }
        }

        /// <summary>
        /// Skip is offered only while registering, and not in a booking, virtual office or
        /// membership journey.
        /// </summary>
        public bool CanSkipSetup => IsRegistrationJourney && !IsBookingJourney && !IsVOJourney && !IsMembershipJourney;

        public bool CanSwitchSetupMode => !IsVOJourney && !IsMembershipJourney;

        public Validatable<string> FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        public Validatable<string> LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        /// <summary>
        /// In the membership journey, the names were prefilled from UserContext. So any difference
        /// from those names counts as a change, and the base check is not consulted. For example,
        /// prefilled "Ann" edited to "Anna" returns true.
        /// </summary>
        public override bool ChangesFromInitialValuesHasBeenDone(Country selectedCountry)
        {
            PersonalName personalName = UserContext.PersonalName;
            if (IsMembershipJourney &&
                (FirstName.Value != personalName.FirstName || LastName.Value != personalName.LastName))
            {
                return true;
            }

            return base.ChangesFromInitialValuesHasBeenDone(selectedCountry);
        }

        /// <summary>
        /// Skip's can-execute reads IsBusy. Both commands are re-evaluated on the main thread each
        /// time the busy state flips.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            DeviceExtensions.InvokeOnMainThreadAndForget(UpdateProgressBar);
        }
        
        /// <summary>
        /// Countries are applied first, so the fallback below can pick the first of them when no
        /// country is passed.
        /// </summary>
        private void LoadInformationFromNavigationParameters(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParamsConstants.Countries, out IList<Country> countries))
            {
                CountryManager.Countries = countries;
            }
            // A passed country sets the company country and both phone countries, and replaces
            // ProfileCountryIsoCode.
            if (navigationParameters.TryGetValue(NavigationParamsConstants.SetupCompany.CountrySelected, out Country country))
            {
                _selectedPhoneCountry = country;
                SelectedCountry = country;
                PhoneNumberManager.PhonePrimaryCountry = country;
                PhoneNumberManager.PhoneSecondaryCountry = country;
                ProfileCountryIsoCode = _selectedPhoneCountry?.IsoCodeThreeLetter;
            }
            if (SelectedCountry == null && CountryManager.HasCountries)
            {
                SelectedCountry = CountryManager.Countries.FirstOrDefault();
            }

            // A FromCentre parameter takes priority for the centre number. The CentreNumber
            // parameter is read only when FromCentre is missing.
            if (navigationParameters.TryGetValue(NavigationParamsConstants.Centre.FromCentre, out _fromCentre))
            {
                _centreNumber = _fromCentre.CentreNumber;
            }
            else
            {
                navigationParameters.TryGetValue(NavigationParamsConstants.Centre.CentreNumber,
                    out _centreNumber);
            }
        }
        
        /// <summary>
        /// The journey flags are read from navigation, along with the purchase data that both
        /// journeys carry forward.
        /// </summary>
        private void LoadInformationFromNavigationParametersVO(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.IsVoJourney,
                    out bool isVoJourney))
            {
                IsVOJourney = isVoJourney;
            }
            if (navigationParameters.TryGetValue(NavigationParamsConstants.Membership.IsMembershipJourney,
                    out bool isMembershipJourney))
            {
                IsMembershipJourney = isMembershipJourney;
            }
            // Purchase data is read only in those two journeys. A key that is missing leaves its
            // field as it was.
            if (IsVOJourney || IsMembershipJourney)
            {
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.ProductPriceLineItem,
                    out _productPriceLineItems);
                navigationParameters.TryGetValue(NavigationParamsConstants.PriceModel.PricingModel,
                    out _planPrice);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.ProductLocationPlan,
                    out _productPlan);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.Currency,
                    out _tcVersion);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.ActualStart,
                    out _actualStart);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.SelectedSession,
                    out _selectedSession);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.ProductListItems,
                    out _productDetailsItems);
                navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.ActualEnd,
                    out _minStartDate);
                if (navigationParameters.TryGetValue(NavigationParamsConstants.VirtualOffice.CurrentAccount,
                        out Account account))
                {
                    // A null CurrentAccount does not clear an account already held.
                    if (account is not null)
                    {
                        _account = account;
                    }
                }
            }
        }

        /// <summary>
        /// The toolbar is hidden in the registration journey, which shows its step progress instead.
        /// </summary>
        public bool ShowToolbar => !IsRegistrationJourney;

        public bool IsCountrySelected => SelectedCountry != null;

        /// <summary>
        /// The address, phone and tax part of the form depends on the country and applies only when
        /// a new account is created.
        /// </summary>
        public bool CountrySpecificForm => IsCountrySelected && CreateNewAccount;

        public FiscalStatus FiscalStatus => FiscalDataManager.FiscalStatus;

        public FiscalStatusType FiscalStatusType => FiscalDataManager.SelectedFiscalStatusType;

        private string IsoCountryCode => SelectedCountry?.IsoCodeThreeLetter;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The loader stays up until every await below has finished, and is hidden at the end
            // of this method.
            ShowLoader(false);
            // This runs first, because every later step checks IsVOJourney or IsMembershipJourney.
            LoadInformationFromNavigationParametersVO(navigationParameters);
            // Countries passed in navigation are applied only later, by
            // LoadInformationFromNavigationParameters, so this check sees only countries already
            // held.
            if (!CountryManager.HasCountries)
            {
                await CountryManager.LoadCountries();
                OnPropertyChanged(nameof(CanChangeCountry));
            }
            // Registration (RegistrationProfilePage) opens this page with its sign-in token.
            if (navigationParameters.TryGetValue(RegistrationResources.FromRegistration, out bool fromRegistration))
            {
                IsRegistrationJourney = fromRegistration;
                navigationParameters.TryGetValue(RegistrationResources.Token, out _registrationToken);
            }
            // The profile country is preselected (while registering, the registration profile's, read
            // with its token); a country passed in navigation replaces it, and with neither the first
            // loaded country is used.
            if (IsRegistrationJourney)
            {
                // When the profile response has no data or no country, ProfileCountryIsoCode
                // becomes null and no profile country is preselected.
                var profileResponse = await ProcessRequest(() => _registrationService.GetProfile(_registrationToken));
                ProfileCountryIsoCode = profileResponse.Data?.SelectedCountry?.IsoCodeThreeLetter;
            }
            else
            {
                await GetProfileCountryIsoCode();
            }
            // The profile country is applied only when it matches a known country model.
            if (GetCountryModel(ProfileCountryIsoCode) is Country profileCountry)
            {
                SelectedCountry = profileCountry;
            }
            // A country passed here replaces the profile country. With neither, the first loaded
            // country is chosen.
            LoadInformationFromNavigationParameters(navigationParameters);
            // A virtual office is bought for the user's own company (SetupCompanyAccountPageViewModel.OtherLookupCommands and .OtherRecaptchaAndAddCard);
            // a membership's review hands the company whose details are edited.
            if (IsVOJourney && (await CompanyManager.LoadAccount(UserContext.AccountId)) is { IsSuccessful: true, Data: not null } accountResponse)
            {
                _account = accountResponse.Data;
            }
            if ((IsVOJourney || IsMembershipJourney) && _account != null)
            {
                // The billing address country wins when it matches a known country. Otherwise the
                // country chosen so far is kept.
                SelectedCountry = GetCountryModel(_account.BillingAddress.CountryIsoCode) ?? SelectedCountry;
                CompanyManager.PopulateCompanyNameField(_account);
                BillingAddressManager.PopulateBillingAddressFields(_account.BillingAddress);
                // The primary phone is set from the account, using the billing address country and
                // the loaded country list.
                await PhoneNumberManager.SetPhonePrimary(_account.PrimaryPhoneNumber, null, _account.BillingAddress.CountryIsoCode, CountryManager.Countries, true);
                TaxManager.PopulateTaxVatNumberData(TaxManager.TaxNumberSetting, _account);
                ValidateMandatoryVat(); // the company's number is checked as one typed for its country
            }
            // The membership journey takes the signed-in user's name (SetupCompanyAccountPageViewModel.OtherRecaptchaAndAddCard).
            if (IsMembershipJourney)
            {
                FirstName.Value = UserContext.PersonalName.FirstName;
                LastName.Value = UserContext.PersonalName.LastName;
                _membershipDetails = navigationParameters;
            }
            // A booking that found inaccurate company details passes the centre's country code.
            if (navigationParameters.TryGetValue(NavigationKeyNames.CountryCode, out string countryCode) &&
                GetCountryModel(countryCode) is Country bookingCountry)
            {
                SelectedCountry = bookingCountry;
            }
            // States and both phone countries are set only for the final country. Phone countries
            // already set are kept.
            if (SelectedCountry != null)
            {
                // Phone pickers without a country start on the company country.
                PhoneNumberManager.PhonePrimaryCountry ??= SelectedCountry;
                PhoneNumberManager.PhoneSecondaryCountry ??= SelectedCountry;
                await StateManager.LoadStates(SelectedCountry);
            }
            // Fiscal data is loaded last, for the country that was finally chosen.
            await UpdateFiscalDataAsync();
            HideLoader(false);
        }

        public override void Destroy()
        {
            base.Destroy();
            // Removes the handler added in the constructor.
            ReferenceNumber.ValueChanged -= ExecuteFieldValueChanged;
        }

        private bool CanNext() => CanExecuteNextCommand;

        private bool IsInputFieldValidOnFormAvailableAndNotBusySetupCompanyState() => IsNextButtonEnabled();

        /// <summary>
        /// Makes Next and Skip re-read their can-execute. The null checks allow a call before the
        /// commands exist.
        /// </summary>
        private void UpdateProgressBar()
        {
            NextCommand?.RaiseCanExecuteChanged();
            SkipCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// The tax number is checked against the current rules, and the VAT section's visibility is
        /// raised again, because both depend on the country and the fiscal status.
        /// </summary>
        private void ValidateMandatoryVat()
        {
            TaxManager.ValidateTaxNumberWithExistingRules(TaxManager.TaxNumberSetting);
            OnPropertyChanged(nameof(ShouldShowVatSection));
        }

        private void GetReferenceTypes()
        {
            // The list is cleared first, so a repeated call starts from an empty list.
            _referenceTypes.Clear();
            SetupAccountAccessRequestReferenceOptions();
        }

        private async Task UpdateFiscalDataAsync()
        {
            // A reload happens only when there is a country and it differs from the country of the
            // fiscal status already held. Asking again for the same country reuses what is loaded.
            string countryIsoCode = UpdateFiscalTypeCountry();
            if (!string.IsNullOrEmpty(countryIsoCode) && FiscalDataManager.FiscalStatus?.CountryIsoCode != countryIsoCode)
            {
                // An account that exists has its own fiscal status loaded.
                if (_account?.Id != null)
                {
                    await FiscalDataManager.LoadFiscalStatus(_account);
                }
                // A company not created yet has only its country: its country's fiscal status is read (as TaxManager reads it).
                else if (await ProcessRequest(() => _countriesRemoteService.GetFiscalStatus(countryIsoCode)) is { IsSuccessful: true } fiscalStatus)
                {
                    // A failed request leaves the fiscal status as it was. E-invoicing is set when
                    // Types is empty and ExtendedDataFields has entries. For example, 0 types and
                    // 2 fields gives true. Null Types or null ExtendedDataFields gives false.
                    FiscalDataManager.FiscalStatus = fiscalStatus.Data;
                    FiscalDataManager.IsEInvoicing = fiscalStatus.Data?.Types?.Count == 0 && fiscalStatus.Data.ExtendedDataFields?.Count > 0;
                }
            }

            // A stored fiscal type restored here resets the VAT flag, whose handler asks for this update again: the inner ask is left out.
            if (!_isUpdatingFiscalData)
            {
                // The flag is set around the call, so a nested request for this update during
                // UpdateFiscalData skips the call instead of running it again.
                _isUpdatingFiscalData = true;
                UpdateFiscalData(_account);
                _isUpdatingFiscalData = false;
            }
            // Raised on every path, including when nothing was reloaded.
            OnPropertyChanged(nameof(ShouldShowVatSection));
            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Compares the fiscal status type id stored on the account with the given type's id.
        /// </summary>
        private bool MatchesStoredFiscalStatusType(FiscalStatusType fiscalStatusType) =>
            _account?.FiscalStatus?.FiscalStatusTypeId == fiscalStatusType.Id;

        /// <summary>
        /// Shared by fiscal and e-invoicing fields. The changed field is enabled for validation,
        /// and its optional state is worked out again from the current VAT number and the
        /// not-VAT-registered flag.
        /// </summary>
        private void FiscalDataFieldValueChanged(object sender, EventArgs args)
        {
            EnableFiscalValidation(sender);
            FiscalDataManager.SetIsOptionalWithVATForFiscalStatusData(TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, sender);
            NextCommand.RaiseCanExecuteChanged();
        }

        private void EInvoicingFieldValueChanged(object sender, EventArgs args) => FiscalDataFieldValueChanged(sender, args);

        private void ExecuteFiscalStatusDataChanged() => FiscalDataFieldValueChanged(null, null);

        /// <summary>
        /// The No choice becomes the not-VAT-registered flag before the VAT change handler runs, so
        /// that handler sees the new value.
        /// </summary>
        private void ExecuteVatSelectionChanged()
        {
            TaxManager.IsNotVatRegistered = VatNoSelection;
            VATSelectionChanged(TaxManager.TaxVatNumber, EventArgs.Empty);
            NextCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteValidateTaxVatNumber()
        {
            // The loaded fiscal status's country takes priority. The selected country is used only
            // when no status is loaded.
            string countryIsoCode = FiscalDataManager.FiscalStatus?.CountryIsoCode ?? IsoCountryCode;
            // The state id and the fiscal status type are sent with the number, so a change to
            // either one calls for a new check.
            await TaxManager.ValidateTaxNumber(
                countryIsoCode,
                TaxManager.TaxVatNumber.Value,
                StateManager.GetApiTaxVatValidationStateId(countryIsoCode),
                FiscalDataManager.SelectedFiscalStatusType?.Id,
                _registrationToken); // while registering, checked with the registration's token
            NextCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteValidateTelephonePrimaryNumber(string phoneNumber)
        {
            await PhoneNumberManager.ValidatePhonePrimaryNumber(phoneNumber);
            ExecuteFieldValueChanged(null, null);
        }

        private async Task ExecuteValidateTelephoneSecondaryNumber(string phoneNumber)
        {
            await PhoneNumberManager.ValidatePhoneSecondaryNumber(phoneNumber);
            ExecuteFieldValueChanged(null, null);
        }

        /// <summary>
        /// The picker runs SelectCountryAsync for the chosen country.
        /// </summary>
        private async Task ExecuteSelectCountryCommand()
        {
            var command = new CustomAsyncCommand<Country>(SelectCountryAsync);
            await CompanyPickerService.SelectCountry(CountryManager, SelectedCountry, command);
        }

        /// <summary>
        /// The country is set first, so its setter's updates run before the VAT flag reset, the
        /// states and the fiscal data that depend on it.
        /// </summary>
        private async Task SelectCountryAsync(Country country)
        {
            SelectedCountry = country;
            ShowLoader(false);
            TaxManager.ResetIsNotVatRegistered(TaxManager.TaxNumberSetting);
            await StateManager.LoadStates(SelectedCountry);
            await UpdateFiscalDataAsync();
            HideLoader(false);
            // Runs after the loader is hidden, once the fiscal data for the new country is in
            // place.
            FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true, false);
        }

        private async Task ExecuteSelectStateCommand() =>
            await ExecuteSelectState(OnStateSelected, SelectedCountry);

        /// <summary>
        /// The tax check takes a state id, so choosing a state checks the number again before the
        /// form is re-validated.
        /// </summary>
        private async void OnStateSelected()
        {
            await ExecuteValidateTaxVatNumber();
            ExecuteFieldValueChanged(null, null);
        }

        private async Task ExecuteSelectReferenceTypeCommand()
        {
            // The items come from the in-memory list, wrapped as a response with status 200, so no
            // request is sent.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new GalroNex.Pantheon.Core.Abstractions.Data.ResponseData<System.Collections.IEnumerable>(_referenceTypes, 200)),
                TitleSelector = item => ((ReferenceTypePickerModel)item).Title,
                SelectedItems = new List<ReferenceTypePickerModel> { SelectedReferenceType },
                CheckIsSelectedFunc = item => item == SelectedReferenceType,
                DataSelectionConfirmed = new Command<ReferenceTypePickerModel>(referenceType =>
                {
                    // Confirming a choice updates the selection and re-evaluates Next.
                    SelectedReferenceType = referenceType;
                    NextCommand.RaiseCanExecuteChanged();
                }),
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { Constants.NavigationParameters.PickerParameter, pickerParameters },
            });
        }

        private async Task ExecuteSelectFiscalStatusTypeCommand()
        {
            var command = new Command<FiscalStatusType>(OnFiscalStatusTypeSelected);
            await FiscalDataPickerService.ExecuteSelectFiscalStatusType(
                FiscalDataManager,
                FiscalDataManager.FiscalStatus?.CountryIsoCode,
                command);

            // Runs after the picker call returns.
            FiscalDataManager.UpdateFiscalStatusTypeWarning(true);
        }

        /// <summary>
        /// The type is stored before the tax check, because the check sends the selected type's id.
        /// The fiscal fields are then rebuilt for that type, with FiscalDataFieldValueChanged as
        /// their change handler.
        /// </summary>
        private async void OnFiscalStatusTypeSelected(FiscalStatusType fiscalStatusType)
        {
            AssignSelectedFiscalStatusType(fiscalStatusType);
            await ExecuteValidateTaxVatNumber();
            FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true, true);
            FiscalDataManager.SetSelectedFiscalStatusTypeLabel(FiscalDataConstants.DefaultCompanyFiscalTypeLabel, UpdateFiscalTypeCountry());
            FiscalDataManager.UpdateFiscalDataFields(
                fiscalStatusType,
                TaxManager.TaxVatNumber,
                TaxManager.IsNotVatRegistered,
                FiscalDataFieldValueChanged,
                _account);
            FiscalDataManager.UpdateFiscalStatusSuggestOptionValue();
            OnPropertyChanged(nameof(FiscalStatusType));
            NextCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteSelectInvoiceOperator()
        {
            // Invoicing operator fields are wired to EInvoicingFieldValueChanged, which runs the
            // fiscal field handler.
            await FiscalDataPickerService.ExecuteSelectInvoicingOperator(
                FiscalDataManager,
                EInvoicingFieldValueChanged,
                TaxManager.TaxVatNumber,
                TaxManager.IsNotVatRegistered,
                _account);
        }

        private async Task ExecuteSelectExtendedDataSuggestOptionCommand(IList<ExtendedDataFieldOption> options)
        {
            // Choosing a suggested option re-runs the general field validation.
            await FiscalDataPickerService.ExecuteSelectExtendedDataSuggestOption(
                FiscalDataManager,
                options,
                _ => ExecuteFieldValueChanged(null, null));
        }

        private async Task ExecuteFrequentlyAskedQuestionsCommand()
        {
            await NavigationService.NavigateAsync<FrequentlyAskedQuestionsPageViewModel>(new NavigationParameters
            {
                { PropConstants.ProductType, ProductType.Membership },
            });
        }

        /// <summary>
        /// Skipping leaves the page without creating or joining a company account; in registration
        /// it completes the registration.
        /// </summary>
        private async Task ExecuteSkipCommand()
        {
            // Registration ends without a company account (SetupCompanyAccountPageViewModel.OtherLookupCommands's redirect).
            if (IsRegistrationJourney)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, RegistrationCompletedPageViewModel>(
                    new NavigationParameters { { NavigationConstants.RegistrationToken, _registrationToken } });
                return;
            }

            // Outside registration, Skip goes back with no parameters.
            await NavigationService.NavigateBackAsync();
        }

        /// <summary>
        /// Back from the card page with the card's reference, a virtual office goes on to its review
        /// and purchase (SetupCompanyAccountPageViewModel.OtherPageAppearingAndSubmit's OnSubmitButtonClicked).
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Runs only on a back navigation in the virtual office journey that carries a merchant
            // reference. Any other arrival does nothing more than the base.
            if (IsVOJourney && navigationParameters.NavigationMode == NavigationMode.Back &&
                navigationParameters.TryGetValue(NavigationServiceParameters.MerchantReference, out string cardReference))
            {
                // Some values go under two keys each: the plan price, the start date and the
                // product plan.
                await NavigationService.NavigateAsync<ReviewAndConfirmPurchasePageViewModel>(new NavigationParameters
                {
                    { nameof(ReviewAndConfirmPurchasePageViewModel.PriceLineItems), _productPriceLineItems },
                    { StringConstants.Product.PlanPriceKey, _planPrice },
                    { StringConstants.Navigation.StartDate, _actualStart },
                    { StringConstants.AutomationIdKeys.Product.ReviewAndConfirmPageProductDetailIdKey, _productPlan },
                    { StringConstants.Navigation.Centre, _fromCentre },
                    { ParameterKeys.SelectedProductPrice, _planPrice },
                    { ParameterKeys.Account, _account },
                    { ParameterKeys.MoveInDate, _actualStart },
                    { ParameterKeys.ProductPlan, _productPlan },
                    { ParameterKeys.AgreementTypeRange, _selectedSession },
                    { ParameterKeys.RecoverVat, VatYesSelection },
                    { ParameterKeys.PersonalPaymentCardReference, cardReference },
                });
            }
        }

        /// <summary>
        /// Creates the company account from the form, or sends a request to join the account the
        /// reference identifies, then returns to the previous page.
        /// </summary>
        private async Task ExecuteContinueCommand()
        {
            // The account model is built from the current form. The tax number is empty when the
            // company is not VAT registered. The primary phone joins the dial code and the number
            // with a space, for example "+34" and "600111222" give "+34 600111222".
            var account = new Account
            {
                Name = CompanyManager.CompanyName.Value,
                BillingAddress = ReturnSetupAddressModel(),
                TaxVat = new TaxVat
                {
                    Number = TaxManager.IsNotVatRegistered ? string.Empty : TaxManager.TaxVatNumber.Value,
                },
                PrimaryPhoneNumber = new PhoneNumber
                {
                    Type = PhoneNumberType.Mobile,
                    TelephoneNumber = PhoneNumberManager.PhonePrimaryCountry?.DialCode + " " + PhoneNumberManager.PhonePrimary.Value,
                    CountryIsoCode = PhoneNumberManager.PhonePrimaryCountry?.IsoCodeThreeLetter,
                },
            };
            SetSecondaryPhoneNumber(account);
            // E-invoicing countries fill the account's fiscal data from the e-invoicing fields.
            // Other countries use the selected fiscal status and its description.
            if (FiscalDataManager.IsEInvoicing)
            {
                SetEInvoicingFiscalStatus(account);
            }
            else
            {
                SetSelectedFiscalStatusAndDescription(account);
            }

            // A virtual office is paid with a card added first (SetupCompanyAccountPageViewModel.OtherRecaptchaAndAddCard's NavigateToAddCardPage).
            // The purchase takes the details the form holds now, for the account loaded earlier (its id).
            if (IsVOJourney)
            {
                // The form model takes over the loaded account's Id and replaces _account. That
                // account is what the review page gets after card entry.
                account.Id = _account?.Id;
                _account = account;
                await _cardCoordinator.NavigateToAddCardPage(new NavigationParameters
                {
                    { NavigationServiceParameters.ShouldShowMembershipPaymentDetails, true },
                    { NavigationServiceParameters.SelectedPlanPrice, _planPrice },
                }, PaymentNavigationScenario.VirtualOffice);
                return;
            }

            // A membership purchase's company details, edited from its review, are paid for with a card added next,
            // with the membership's details the review handed (SetupCompanyAccountPageViewModel.OtherRecaptchaAndAddCard's NavigateToAddCardPage).
            if (IsMembershipJourney && _account != null)
            {
                // Only the name, the address, the tax data and both phones are copied onto the
                // loaded account. Its other members stay as they were loaded.
                _account.Name = account.Name;
                _account.BillingAddress = account.BillingAddress;
                _account.TaxVat = account.TaxVat;
                _account.PrimaryPhoneNumber = account.PrimaryPhoneNumber;
                _account.SecondaryPhoneNumber = account.SecondaryPhoneNumber;
                var navigationParameters = new NavigationParameters
                {
                    { PropConstants.JustEnteredJourney, true },
                    { PropConstants.OriginalCompanyDetails, _account },
                    { PropConstants.UserName, new PersonalName(FirstName.Value, LastName.Value, aba.cpo.aC()) },
                };
                // Every parameter the membership review handed over is passed on after the three
                // set above.
                foreach (var detail in _membershipDetails)
                {
                    navigationParameters.Add(detail.Key, detail.Value);
                }
                await _cardCoordinator.NavigateToAddCardPage(navigationParameters, PaymentNavigationScenario.FromMembershipTypeSelectionPageToCompanyDetailsPage);
                return;
            }

            // Join mode sends a request instead of creating an account.
            if (!CreateNewAccount)
            {
                await SendJoinAccountRequestAsync();
                return;
            }

            // The loader covers only the create call.
            ShowLoader(false);
            // While registering, the account is created with the registration's token.
            var response = IsRegistrationJourney
                ? await _accountRegistrationService.CreateCompanyAccount(_registrationToken, account)
                : await _accountRemoteService.CreateCompanyAccount(account);
            HideLoader(false);
            // On failure the method returns and the user stays on this page.
            if (!response.IsSuccessful)
            {
                return;
            }

            // Registration goes on to the profile's last step (SetupCompanyAccountPageViewModel.OtherAccountCreation's CreateFirstCompanyAccountRequest).
            if (IsRegistrationJourney)
            {
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(new NavigationParameters
                {
                    { RegistrationResources.Token, _registrationToken },
                    { RegistrationResources.AccountId, response.Data.AccountId },
                    { RegistrationResources.ContactId, response.Data.ContactId },
                    { RegistrationResources.FromRegistration, true },
                });
                return;
            }

            // The user goes on as the new account's contact (SetupCompanyAccountPageViewModel.OtherAccountCreation's CreateAdditionalCompanyAccountRequest).
            await ProcessRequest(() => _loginRemoteService.SwitchAccount(response.Data.ContactId));

            // The company name and the account model are updated locally after the switch.
            UserContext.CompanyName = account.Name;
            _account = account;
            var parameters = new NavigationParameters
            {
                { NavigationParameterNames.AccountId, response.Data.AccountId },
                { NavigationParameterNames.ContactId, response.Data.ContactId },
                { NavigationParameterNames.IsBookingJourney, IsBookingJourney },
            };
            // Only a membership journey with no loaded account gets here, because the virtual
            // office path has already returned.
            if (IsVOJourney || IsMembershipJourney)
            {
                AddSetupParameters(parameters);
            }

            // Goes back with the new account and contact ids, so the previous page can use them.
            await NavigationService.NavigateBackAsync(parameters);
        }

        private async Task SendJoinAccountRequestAsync()
        {
            // These statuses get their own translated error messages for the join request (SetupCompanyAccountPageViewModel.OtherAccountCreation).
            var responseMessageOverride = new Dictionary<ResponseStatus, string>
            {
                { ResponseStatus.membershipNumberInvalidResponse, Translator[TranslationKeys.InvalidReferenceDetailsError] },
                { ResponseStatus.joinAccountInvalidSwitch, Translator[TranslationKeys.InvalidReferenceSwitch] },
                { ResponseStatus.invalidSubscriptionStatusCode, Translator[TranslationKeys.BillingDetailsCannotBeLinkedToMembership] },
            };
            ShowLoader(false);
            // The request carries the typed reference number and the chosen reference type.
            var request = new JoinAccountRequest
            {
                ReferenceNumber = ReferenceNumber.Value,
                ReferenceType = SelectedReferenceType.ReferenceType,
            };
            // While registering, the request is sent with the registration's token.
            var response = await ProcessRequest<AccountAccessRequest>(() => IsRegistrationJourney
                ? _accountRegistrationService.SendJoinAccountRequest(_registrationToken, request)
                : _accountRemoteService.SendJoinAccountRequest(request), responseMessageOverride);
            HideLoader(false);
            // On failure nothing further happens. Errors come through ProcessRequest, with the
            // overridden messages above for the three statuses.
            if (response.IsSuccessful)
            {
                // Registration ends on its completion page, as Skip leaves.
                if (IsRegistrationJourney)
                {
                    await ExecuteSkipCommand();
                    return;
                }

                // Otherwise the main page is replaced and the success toast shown after the switch (SetupCompanyAccountPageViewModel.OtherPageAppearingAndSubmit).
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                ToastService.Toast(null, Translator[MessageResourceKeyConstants.AccountCreatedSuccesfullyMessage], ToastType.Success);
            }
        }
    }
}
