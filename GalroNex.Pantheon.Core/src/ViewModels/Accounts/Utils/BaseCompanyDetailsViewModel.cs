/*
 * Shared base for view models that edit a company's billing details: company name, tax/VAT number,
 * billing address, state or county, fiscal status and two phone numbers. The constructor takes its
 * collaborators from a dependency wrapper, builds the two phone-country picker commands and
 * registers validation callbacks that route field changes into ExecuteFieldValueChanged.
 * SetInitialData records the starting values that the change checks later compare against.
 * FieldIsValid combines every manager's validation, and ShowLeaveConfirmationPopupAsync uses the
 * change checks to ask before the user leaves with unsaved edits. Subclasses must assign both
 * phone validation commands before a phone country is picked, because the selection handlers call
 * them directly.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.Profile;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    /// <summary>
    /// Holds no form values itself; each area of the form lives in its own manager, and this class
    /// coordinates validation, change detection, pickers and teardown across them.
    /// </summary>
    public abstract class BaseCompanyDetailsViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Set only while the leave confirmation popup is open, so a second navigation request
        /// arriving during the popup is blocked rather than opening another popup.
        /// </summary>
        private bool isNavigating;
        private bool isBookingJourney;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand primaryPhoneCountryPickerCommand;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand secondaryPhoneCountryPickerCommand;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private IAsyncCommand<string> validatePrimaryPhoneNumberCommand;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private IAsyncCommand<string> validateSecondaryPhoneNumberCommand;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly ICountryManager countryManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly ITaxManager taxManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IStateManager stateManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IPhoneNumberManager phoneNumberManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IFiscalDataManager fiscalDataManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IBillingAddressManager billingAddressManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly ICompanyManager companyManager;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly ICompanyPickerService companyPickerService;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IFiscalDataPickerService fiscalDataPickerService;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private readonly IProfileRemoteService profileRemoteService;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string profileCountryIsoCode;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Country selectedCountry;
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string bookingLocationIsoCode;

        #endregion Fields

        /// <summary>
        /// Handed to the company, billing address and tax managers in the constructor, which call
        /// it when a validated field changes.
        /// </summary>
        protected abstract void ExecuteFieldValueChanged(object o, EventArgs args);

        #region Constructor

        protected BaseCompanyDetailsViewModel(IBaseService baseService,
            IDependencyWrapper<BaseCompanyDetailsViewModel> dependencyWrapper)
            : base(baseService)
        {
            countryManager = dependencyWrapper.Get<ICountryManager>();
            phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            stateManager = dependencyWrapper.Get<IStateManager>();
            taxManager = dependencyWrapper.Get<ITaxManager>();
            fiscalDataManager = dependencyWrapper.Get<IFiscalDataManager>();
            billingAddressManager = dependencyWrapper.Get<IBillingAddressManager>();
            companyManager = dependencyWrapper.Get<ICompanyManager>();
            companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            fiscalDataPickerService = dependencyWrapper.Get<IFiscalDataPickerService>();
            profileRemoteService = dependencyWrapper.Get<IProfileRemoteService>();

            // The current primary phone country is read when the command runs, not when it is
            // built, so the picker always opens on the latest value; CanExecute turns false while
            // the view model is busy.
            primaryPhoneCountryPickerCommand = new CustomAsyncCommand(async () => await ExecuteSelectPhoneCountryAsync(PhoneNumberManager.PhonePrimaryCountry, ExecuteSelectPrimaryPhoneCountryAsync), () => CanExecuteCountryPickerCommand);
            secondaryPhoneCountryPickerCommand = new CustomAsyncCommand(async () => await ExecuteSelectPhoneCountryAsync(PhoneNumberManager.PhoneSecondaryCountry, ExecuteSelectSecondaryPhoneCountryAsync), () => CanExecuteCountryPickerCommand);

            // Only the delegate is registered here; it runs later, when a field changes. Optional
            // billing address fields report through the separate
            // ExecuteNotMandatoryFieldValueChanged hook instead.
            CompanyManager.SetUpInitialCompanyNameValidations(ExecuteFieldValueChanged);
            BillingAddressManager.SetUpInitialBillingAddressValidations(ExecuteFieldValueChanged, ExecuteNotMandatoryFieldValueChanged);
            TaxManager.SetTaxVatNumberValidation(ExecuteFieldValueChanged);
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Evaluated each time a picker command's CanExecute is queried.
        /// </summary>
        public bool CanExecuteCountryPickerCommand => !IsBusy;

        public IAsyncCommand PrimaryPhoneCountryPickerCommand => primaryPhoneCountryPickerCommand;
        public IAsyncCommand SecondaryPhoneCountryPickerCommand => secondaryPhoneCountryPickerCommand;
        /// <summary>
        /// Not created in this class; the selection handlers below call it without a null check, so
        /// a subclass has to set it first.
        /// </summary>
        public IAsyncCommand<string> ValidatePrimaryPhoneNumberCommand
        {
            get => validatePrimaryPhoneNumberCommand;
            set => validatePrimaryPhoneNumberCommand = value;
        }
        public IAsyncCommand<string> ValidateSecondaryPhoneNumberCommand
        {
            get => validateSecondaryPhoneNumberCommand;
            set => validateSecondaryPhoneNumberCommand = value;
        }

        protected ICountryManager CountryManager => countryManager;
        public ITaxManager TaxManager => taxManager;
        public IStateManager StateManager => stateManager;
        public IPhoneNumberManager PhoneNumberManager => phoneNumberManager;
        public IFiscalDataManager FiscalDataManager => fiscalDataManager;
        public IBillingAddressManager BillingAddressManager => billingAddressManager;
        public ICompanyManager CompanyManager => companyManager;
        public ICompanyPickerService CompanyPickerService => companyPickerService;
        public IFiscalDataPickerService FiscalDataPickerService => fiscalDataPickerService;
        public IProfileRemoteService ProfileRemoteService => profileRemoteService;
        public string ProfileCountryIsoCode
        {
            get => profileCountryIsoCode;
            set => profileCountryIsoCode = value;
        }
        public virtual Country SelectedCountry
        {
            get => selectedCountry;
            set => selectedCountry = value;
        }
        public string BookingLocationIsoCode
        {
            get => bookingLocationIsoCode;
            set => bookingLocationIsoCode = value;
        }
        /// <summary>
        /// Only this property raises change notification through SetProperty; the other settable
        /// properties here just store their value.
        /// </summary>
        public bool IsBookingJourney
        {
            get => isBookingJourney;
            set => SetProperty(ref isBookingJourney, value);
        }

        #endregion Properties

        #region Protected Methods

        /// <summary>
        /// Returns true to cancel the navigation. For a Back or TabSelection request with pending
        /// changes, the popup is shown and its result is negated, so a popup result of true gives
        /// false and navigation goes on. Any other mode, null parameters or no changes gives false.
        /// </summary>
        protected async Task<bool> ShowLeaveConfirmationPopupAsync(INavigationParameters navigationParameters, Country country)
        {
            if (isNavigating)
                return true;

            if ((navigationParameters?.NavigationMode == NavigationMode.Back || navigationParameters?.NavigationMode == NavigationMode.TabSelection) 
                && ChangesFromInitialValuesHasBeenDone(country))
            {
                // Set before awaiting the popup and cleared after it, so a repeated back press
                // during the popup hits the early return above.
                isNavigating = true;

                NavigationParameters leaveConfirmationNavigationParameters = new NavigationParameters()
                {
                    [LeaveConfirmationPopupPageViewModel.MessageParameterKey] = Translator[GlobalDefines.MSG_UNSAVED_CHANGES_LEAVE_CONFIRMATION]
                };

                bool result = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(leaveConfirmationNavigationParameters);
                isNavigating = false;
                return !result;
            }
            return false;
        }

        /// <summary>
        /// Stops at the first change found, checking the original billing info first, then state,
        /// fiscal status, phone values and finally the country name.
        /// </summary>
        public virtual bool ChangesFromInitialValuesHasBeenDone(Country selectedCountry)
        {
            if (ChangesFromTheOriginalBillingInfoHasBeenDone(selectedCountry))
                return true;
            else if (StateManager.InitialStateValueHasChanged)
                return true;
            else if (FiscalDataManager.InitialFiscalStatusDataChangedHasChanged())
                return true;
            else if (PhoneNumberManager.InitialPhoneValuesHasChanged)
                return true;
            else if (BillingAddressManager.InitialCountryNameHasChanged(selectedCountry))
                return true;
            return false;
        }

        /// <summary>
        /// Covers company name, tax/VAT values, billing address and fiscal billing status.
        /// Protected so that overrides of ChangesFromInitialValuesHasBeenDone can reuse it.
        /// </summary>
        protected bool ChangesFromTheOriginalBillingInfoHasBeenDone(Country selectedCountry)
        {
            if (CompanyManager.InitialCompanyNameHasChanged)
                return true;
            else if (TaxManager.InitialTaxVatValuesHasChanged)
                return true;
            else if (BillingAddressManager.InitalBillingAddressHasChanged(selectedCountry))
                return true;
            else if (FiscalDataManager.InitialFiscalBillingStatusDataHasChanged())
                return true;
            return false;
        }

        /// <summary>
        /// Every check has to pass, and the first failure returns false. The parameter is used for
        /// the state check, while the fiscal status type check reads the SelectedCountry property.
        /// </summary>
        public bool FieldIsValid(Country selectedCountry)
        {
            if (!BillingAddressManager.MandatoryBillingAddressFieldsAreValid)
                return false;

            if (!CompanyManager.CompanyName.IsValid)
                return false;

            // Fails whenever the current tax value differs from TaxVatNumberValidValue, so an
            // edited number does not count as valid just because IsTaxVatNumberValid is still
            // true.
            if (TaxManager.TaxVatNumberValidValue != TaxManager.TaxVatNumber.Value)
                return false;

            if (!TaxManager.IsTaxVatNumberValid)
                return false;

            // Checked before the fiscal status data, so a mandatory fiscal status with nothing
            // selected fails here without reaching the manager's own validation.
            if (!IsFiscalStatusComboboxValid())
                return false;

            if (!FiscalDataManager.IsFiscalStatusDataValid(TaxManager.TaxVatNumber, TaxManager.IsTaxVatNumberValid))
                return false;

            if (!StateManager.IsStateValid(selectedCountry))
                return false;

            // Uses the booking location set from navigation parameters together with the
            // SelectedCountry property.
            if (!FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry))
                return false;

            if (!PhoneNumberManager.PhoneNumbersAreValid)
                return false;

            return true;
        }

        /// <summary>
        /// The country name is recorded even when account is null; all other initial values are
        /// recorded only when an account is given.
        /// </summary>
        protected void SetInitialData(Account account, bool isNotVatRegistered, int? fiscalStatusTypeId, string selectedCountryName)
        {
            BillingAddressManager.SetUpInitialCountryName(selectedCountryName);

            if (account != null)
            {
                TaxManager.SetInitialTaxNumberValues(account, isNotVatRegistered);
                CompanyManager.SetUpInitialCompanyName(account);
                BillingAddressManager.SetupBillingAddressInitialData(account.BillingAddress);
                FiscalDataManager.SetInitialFiscalData(account, fiscalStatusTypeId);
                // Runs after the fiscal data is set so it validates the freshly loaded values. The
                // extra true argument is passed and the returned result is discarded. It reads
                // BookingLocationIsoCode and SelectedCountry, so these should already hold their
                // values.
                FiscalDataManager.ValidateFiscalStatusTypeForCountry(BookingLocationIsoCode, SelectedCountry, true);
            }
        }

        /// <summary>
        /// Empty by default; override to react to changes in optional billing address fields.
        /// </summary>
        protected virtual void ExecuteNotMandatoryFieldValueChanged()
        {

        }
        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// A non-string argument becomes null through the cast and returns false, as does an empty
        /// string or a busy view model.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string) && !IsBusy;

        #region Navigation

        /// <summary>
        /// Reads optional values keyed by the property names; a missing key leaves the current
        /// value unchanged. The parameters object is dereferenced directly, so it must not be null.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(nameof(IsBookingJourney), out bool isBookingJourney))
                IsBookingJourney = isBookingJourney;

            if (navigationParameters.TryGetValue(nameof(BookingLocationIsoCode), out string countryIsoCode))
                BookingLocationIsoCode = countryIsoCode;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // On returning to this page by back navigation, the fiscal status type warning is
            // turned off.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                FiscalDataManager.UpdateFiscalStatusTypeWarning(false);
            }
        }

        #endregion

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Wraps the callback in a command that the picker runs with the chosen country; the
        /// current country is passed in as the starting selection.
        /// </summary>
        private async Task ExecuteSelectPhoneCountryAsync(Country country, Func<Country, Task> onCountrySelected)
        {
            IAsyncCommand<Country> command = new CustomAsyncCommand<Country>(onCountrySelected);
            await CompanyPickerService.SelectCountry(CountryManager, country, command, true, false, false);
        }

        /// <summary>
        /// Marks the primary country as chosen by hand, then revalidates the primary number. If the
        /// secondary number is empty, its country follows the primary one: picking a country while
        /// the secondary field is blank sets both countries, but only the primary is flagged as
        /// manually selected.
        /// </summary>
        private async Task ExecuteSelectPrimaryPhoneCountryAsync(Country country)
        {
            PhoneNumberManager.PhonePrimaryCountry = country;
            PhoneNumberManager.IsPrimaryPhoneCountryManuallySelected = true;

            if (ValidatePrimaryPhoneNumberCommand.CanExecute(PhoneNumberManager.PhonePrimary.Value))
                await ValidatePrimaryPhoneNumberCommand.ExecuteAsync(PhoneNumberManager.PhonePrimary.Value);

            if (string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
            {
                PhoneNumberManager.PhoneSecondaryCountry = country;

                if (ValidateSecondaryPhoneNumberCommand.CanExecute(PhoneNumberManager.PhoneSecondary.Value))
                    await ValidateSecondaryPhoneNumberCommand.ExecuteAsync(PhoneNumberManager.PhoneSecondary.Value);
            }
        }

        /// <summary>
        /// Affects only the secondary number; the primary country is left as it is.
        /// </summary>
        private async Task ExecuteSelectSecondaryPhoneCountryAsync(Country country)
        {
            PhoneNumberManager.PhoneSecondaryCountry = country;
            PhoneNumberManager.IsSecondaryPhoneCountryManuallySelected = true;

            if (ValidateSecondaryPhoneNumberCommand.CanExecute(PhoneNumberManager.PhoneSecondary.Value))
                await ValidateSecondaryPhoneNumberCommand.ExecuteAsync(PhoneNumberManager.PhoneSecondary.Value);
        }
        /// <summary>
        /// Invalid only when the fiscal status is mandatory and no type is selected. A null
        /// FiscalStatus counts as valid through the null-conditional comparison.
        /// </summary>
        private bool IsFiscalStatusComboboxValid()
        {
            if (FiscalDataManager.FiscalStatus?.IsMandatory == true && FiscalDataManager.SelectedFiscalStatusType is null)
                return false;

            return true;
        }

        /// <summary>
        /// Marks a string validatable as dirty so its validation errors start showing; senders of
        /// any other type are ignored.
        /// </summary>
        protected void EnableFiscalValidation(object sender)
        {
            var validatableProperty = sender as Validatable<string>;
            if (validatableProperty != null)
            {
                validatableProperty.IsDirty = true;
            }
        }

        /// <summary>
        /// Builds a command that stores the picked county and then calls the completion callback.
        /// The picker opens with the current county preselected and uses the state manager's label
        /// text.
        /// </summary>
        public async Task ExecuteSelectState(Action onCountySelectionCompleted, Country selectedCountry)
        {
            Command<State> CountyCommand = new Command<State>((county) =>
            {
                StateManager.County = county;
                onCountySelectionCompleted();
            });

            // The callback runs only if the picker executes the command, so a dismissed picker
            // leaves County and the caller untouched.
            await CompanyPickerService.SelectState(CountryManager, selectedCountry, StateManager.County, StateManager.StatePickerLabelTranslation, CountyCommand);
        }

        /// <summary>
        /// Goes through ProcessRequest, and the ISO code is copied only when the response is
        /// successful and carries data; otherwise ProfileCountryIsoCode keeps its previous value.
        /// </summary>
        protected async Task GetProfileCountryIsoCode()
        {
            ResponseData<Profile> profileResponse = await ProcessRequest<Profile>(() => ProfileRemoteService.GetMyProfile());

            if (profileResponse.IsSuccessful && profileResponse.Data != null)
            {
                this.ProfileCountryIsoCode = profileResponse.Data.CountryIsoCode;
            }
        }

        /// <summary>
        /// Destroys the base state first, then the billing address, tax, phone number, country and
        /// company managers.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            BillingAddressManager.Destroy();
            TaxManager.Destroy();
            PhoneNumberManager.Destroy();
            CountryManager.Destroy();
            CompanyManager.Destroy();
        }

        #endregion Private Methods
    }
}
