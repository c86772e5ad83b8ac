/*
 * Edits an existing company account's details: billing address, primary and secondary phone
 * numbers, tax/VAT number, fiscal status data and e-invoicing data. InitializeAwareAsync reads the
 * account, countries and fiscal status from the navigation parameters and fills the managers from
 * that account. OnNavigatedToAsync then loads the states, checks the stored phone numbers and
 * hides the loader. Every edit goes through HandleFieldValueChanged, which refreshes whether
 * SaveCommand can run. Saving copies the manager values back into the same account object, sends
 * it through the company manager, and navigates back with the result.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Data.Validation;

namespace GalroNex.Pantheon.Core.Accounts
{
    /// <summary>
    /// Each helper manager is bound to this instance in the constructor and then holds the editable
    /// state. This class handles the order of updates between the managers and builds the account
    /// at save time.
    /// </summary>
    public class EditCompanyDetailsPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// Injected company manager; it is bound in the constructor and released in Destroy. It
        /// performs the account update and the invoice-reissue check.
        /// </summary>
        private readonly ICompanyManager _companyManager;

        private Country _selectedCountry;
        public bool ShouldPopulateExtendFiscalData { get; set; } = false;
        private string _companyNameTooltipTranslationKey;

        /// <summary>
        /// Taken from the navigation parameters and edited in place by UpdateAccount before it is
        /// sent. Most methods dereference it and its BillingAddress and PrimaryPhoneNumber without
        /// null checks, so the page expects this parameter to be supplied.
        /// </summary>
        private Account _accountToModify;

        /// <summary>
        /// Set to true just before NavigateBackAsync after a save or a 409 result.
        /// CanNavigateFromAsync then lets that navigation through without the leave-confirmation
        /// popup.
        /// </summary>
        private bool _isUsernameAlreadyExisting;
        /// <summary>
        /// Stays true only while the leave-confirmation popup is open. Any further navigation
        /// request is refused during that time, so a repeated back press cannot open a second
        /// popup.
        /// </summary>
        private bool _isNavigatingBackOnThisPage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _selectFiscalStatusTypeCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand _isTaxVatRegisteredCheckboxCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _countryPickerCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _selectStateCommand;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _saveCommand;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand _fiscalStatusDataChangedCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _validateTaxVatNumberCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _selectInvoicingOperatorCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<List<ExtendedDataFieldOption>> _selectExtendedDataSuggestOptionCommand;

        /// <summary>
        /// Binds each manager to this view model before the commands are created. It starts
        /// FiscalStatusData as an empty list so that the checkbox handler's ForEach and the save
        /// loop can run before any fiscal fields are built.
        /// </summary>
        public EditCompanyDetailsPageViewModel(
            IBaseService baseService,
            ICompanyManager companyManager,
            IDependencyWrapper<BaseCompanyDetailsViewModel> companyDetailsWrapper
        ) : base(baseService, companyDetailsWrapper)
        {
            _companyManager = companyManager;

            CountryManager.Init(this);
            PhoneNumberManager.Init(this);
            StateManager.Init(this);
            TaxManager.Init(this);
            FiscalDataManager.Init(this);
            _companyManager.Init(this);
            
            // Any general phone validation by the phone manager ends in the same save-button
            // refresh as other fields.
            PhoneNumberManager.SetGeneralValidationAction(() => HandleFieldValueChanged());

            // The tooltip is the translated "create company" text, a space, and the translated
            // "optional" text.
            CompanyNameTooltipTranslationKey = Translator["general_create_company"] + ' ' + Translator["optional"];

            _selectFiscalStatusTypeCommand = new CustomAsyncCommand(ExecuteSelectFiscalStatusTypeCommand);
            _isTaxVatRegisteredCheckboxCommand = new Command(ExecuteIsTaxVatRegisteredCheckbox);
            // The country and state pickers share one can-execute condition, so they are enabled
            // and disabled together.
            _countryPickerCommand = new CustomAsyncCommand(ExecuteSelectCountryCommand, () => CanExecuteCountryPickerCommand);
            _selectStateCommand = new CustomAsyncCommand(ExecuteSelectStateCommand, () => CanExecuteCountryPickerCommand);
            _saveCommand = new CustomAsyncCommand(ExecuteSaveCommand, () => CanExecuteSaveCommand);
            _fiscalStatusDataChangedCommand = new Command(() => HandleFieldValueChanged());
            _validateTaxVatNumberCommand = new CustomAsyncCommand(ExecuteValidateTaxVatNumberCommand, () => CanExecuteValidateTaxVatNumberCommand);
            // Both phone validation commands receive the internal-prefix string from the view and
            // share one can-execute check.
            ValidatePrimaryPhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumber, CanExecuteValidatePhoneNumberCommand);
            ValidateSecondaryPhoneNumberCommand = new CustomAsyncCommand<string>(ValidateSecondaryPhoneNumber, CanExecuteValidatePhoneNumberCommand);
            _selectInvoicingOperatorCommand = new CustomAsyncCommand(ExecuteSelectInvoicingOperatorCommand);
            _selectExtendedDataSuggestOptionCommand = new CustomAsyncCommand<List<ExtendedDataFieldOption>>(ExecuteSelectExtendedDataSuggestOptionCommand);

            FiscalDataManager.FiscalStatusData = new List<ExtendedData>();
        }

        /// <summary>
        /// Shows the loader, which is hidden only at the end of OnNavigatedToAsync. The parameters
        /// must be read before the countries are loaded and ConfigureAddressLocation runs. Country
        /// lookups return null until CountryManager has countries.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();

            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(PageParameterNames.CountriesList, out IList<Country> countries))
            {
                CountryManager.Countries = countries;
            }

            // If the parameter is absent, the field stays null.
            navigationParameters.TryGetValue(PageParameterNames.СompanyDetails, out _accountToModify);

            if (navigationParameters.TryGetValue(PageParameterNames.TvaSettingsOverrideId, out string taxNumberSettingString))
            {
                // Enum.Parse throws if the string is not a TaxNumberSetting member name.
                TaxManager.TaxNumberSetting = Enum.Parse<TaxNumberSetting>(taxNumberSettingString);
            }

            if (navigationParameters.TryGetValue(PageParameterNames.ParamFiscalStatus, out FiscalStatus fiscalStatus))
            {
                FiscalDataManager.FiscalStatus = fiscalStatus;
                // A status is treated as e-invoicing only when it has zero types and at least one
                // extended data field. For example, Types.Count 0 and ExtendedDataFields.Count 2
                // gives true. Null Types gives false, because "null is 0" does not match.
                FiscalDataManager.IsEInvoicing = FiscalDataManager.FiscalStatus?.Types?.Count is 0 && FiscalDataManager.FiscalStatus?.ExtendedDataFields?.Count > 0;
                FiscalDataManager.UpdateFiscalDataVisibility();
            }

            if (navigationParameters.TryGetValue(PageParameterNames.ParamFiscalStatusType, out FiscalStatusType fiscalStatusType))
            {
                FiscalDataManager.SelectedFiscalStatusType = fiscalStatusType;
                SetSelectedFiscalStatusTypeLabel();
            }

            if (navigationParameters.TryGetValue(PageParameterNames.ParamExtendedDataFieldOption, out ExtendedDataFieldOption extendedDataFieldOption))
            {
                SetSelectedExtendedDataFieldOption(extendedDataFieldOption);
            }

            if (navigationParameters.TryGetValue(PageParameterNames.ParamSelectedSuggestOptionValue, out ExtendedDataFieldOption selectedSuggestOptionValue))
            {
                SetSelectedSuggestOptionValue(selectedSuggestOptionValue);
            }

            // The profile ISO code is always fetched. The country list is fetched concurrently
            // only when no list came in through the parameters.
            var option1Fields = new List<Task> { GetProfileCountryIsoCode() };
            if (!CountryManager.HasCountries)
            {
                option1Fields.Add(LoadCountries());
            }

            await Task.WhenAll(option1Fields);

            // Runs after both tasks so that the tax rules are applied with any TaxNumberSetting
            // read from the parameters.
            ChangeTaxVatNumberValidation();

            ConfigureAddressLocation();

            // The regular path builds the fields from the selected fiscal status type. The
            // e-invoicing path builds them without a type. Both paths register
            // ExecuteFieldValueChanged as the callback for field edits.
            if (!FiscalDataManager.IsEInvoicing)
            {
                FiscalDataManager.UpdateFiscalDataFields(FiscalDataManager.SelectedFiscalStatusType, TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, ExecuteFieldValueChanged, _accountToModify);
            }
            else
            {
                FiscalDataManager.UpdateEInvoicingDataFields(TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, ExecuteFieldValueChanged, _accountToModify);
            }

            // Called only after the managers are populated, so it receives the VAT flag, the
            // selected type id and the country name as loaded from the account.
            SetInitialData(_accountToModify, TaxManager.IsNotVatRegistered, FiscalDataManager.SelectedFiscalStatusType?.Id, SelectedCountry?.Name);

            if (FiscalDataManager.FiscalStatus is not null)
            {
                FiscalDataManager.SetUpFiscalDataStaticProperties(FiscalDataManager.FiscalStatus.CountryIsoCode);
            }

            // The finance-officer tooltip key ends with the profile country ISO code, for example
            // "tooltip_finance_officer_" followed by that code.
            FiscalDataManager.SetUpInvoicingOperatorTooltipStaticTranslations(Translator["tooltip_finance_officer_" + ProfileCountryIsoCode], Translator["developer"]);
        }

        /// <summary>
        /// Skipped on back navigation and when returning from a phone-country change. Otherwise it
        /// would reload the states, reset the county from the stored account and re-check the
        /// phones, on top of edits already made on this page.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters.NavigationMode == NavigationMode.Back || navigationParameters.ContainsKey(PageParameterNames.ParamHasChangedPhoneCountry))
            {
                return;
            }

            if (SelectedCountry is not null)
            {
                await StateManager.ExecuteLoadStatesCommand(SelectedCountry, cancellationToken);
            }

            // Runs after the states are loaded, so the stored county id can be matched against the
            // loaded list.
            StateManager.PopulateCounty(_accountToModify.BillingAddress.CountyStateProvinceId);

            var tasks = new List<Task>();

            // Only non-blank numbers are checked, and the primary and secondary checks run
            // concurrently.
            if (!string.IsNullOrWhiteSpace(PhoneNumberManager.PhonePrimary.Value))
            {
                tasks.Add(ValidatePhoneNumber(PhoneNumberManager.PhonePrimaryCountry, PhoneNumberManager.PhonePrimary, true, cancellationToken));
            }

            if (!string.IsNullOrWhiteSpace(PhoneNumberManager.PhoneSecondary.Value))
            {
                tasks.Add(ValidatePhoneNumber(PhoneNumberManager.PhoneSecondaryCountry, PhoneNumberManager.PhoneSecondary, false, cancellationToken));
            }

            await Task.WhenAll(tasks);

            // Refreshes the save state only after the phone checks have updated the initial
            // values, then hides the loader that InitializeAwareAsync showed.
            HandleFieldValueChanged();

            HideLoader();
        }

        /// <summary>
        /// The checks run in this order: after a save, leave freely; while the popup is open,
        /// refuse; with unsaved changes on back or tab selection, ask the user; otherwise defer to
        /// the base class.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_isUsernameAlreadyExisting)
            {
                return true;
            }

            if (_isNavigatingBackOnThisPage)
            {
                return false;
            }

            // Other navigation modes, or navigation with nothing changed, skip the popup. The flag
            // is set around the await, and the popup's boolean result decides whether the page may
            // be left.
            if ((navigationParameters?.NavigationMode == NavigationMode.Back || navigationParameters?.NavigationMode == NavigationMode.TabSelection) && ChangesFromInitialValuesHasBeenDone(SelectedCountry))
            {
                _isNavigatingBackOnThisPage = true;
                var canLeaveWithoutSaving = new NavigationParameters { { PageParameterNames.Title, Translator["leave_page_without_saving"] } };
                var navigateBack = await PopupService.ShowPopupWithResult
                    <LeaveConfirmationPopupPageViewModel, bool>(canLeaveWithoutSaving);
                _isNavigatingBackOnThisPage = false;

                return navigateBack;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// Releases the injected company manager after the base cleanup.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            _companyManager.Destroy();
        }

        public IAsyncCommand SelectFiscalStatusTypeCommand => _selectFiscalStatusTypeCommand;

        public ICommand IsTaxVatRegisteredCheckboxCommand => _isTaxVatRegisteredCheckboxCommand;

        public IAsyncCommand CountryPickerCommand => _countryPickerCommand;

        public IAsyncCommand SelectStateCommand => _selectStateCommand;

        public IAsyncCommand SaveCommand => _saveCommand;

        public ICommand FiscalStatusDataChangedCommand => _fiscalStatusDataChangedCommand;
        public IAsyncCommand ValidateTaxVatNumberCommand => _validateTaxVatNumberCommand;

        public IAsyncCommand SelectInvoicingOperatorCommand => _selectInvoicingOperatorCommand;

        public IAsyncCommand<List<ExtendedDataFieldOption>> SelectExtendedDataSuggestOptionCommand =>
            _selectExtendedDataSuggestOptionCommand;

        public bool CanChangeCountry => CountryManager.HasCountries;

        /// <summary>
        /// True only when something differs from the initial values, the fields are valid for the
        /// selected country, and no operation is busy. Because IsBusy is part of this,
        /// OnIsBusyChanged re-raises CanExecuteChanged.
        /// </summary>
        public bool CanExecuteSaveCommand =>
            ChangesFromInitialValuesHasBeenDone(SelectedCountry) && FieldIsValid(SelectedCountry) && !IsBusy;
        
        public bool CanExecuteValidateTaxVatNumberCommand => !IsBusy;

        public string CompanyNameTooltipTranslationKey
        {
            get => _companyNameTooltipTranslationKey;
            set => SetProperty(ref _companyNameTooltipTranslationKey, value);
        }
        /// <summary>
        /// The setter runs its side effects on every assignment, even when SetProperty finds the
        /// value unchanged. The phone countries are set from the incoming value before the field is
        /// stored. The county, postcode validation and tax labels are then set from the new
        /// country.
        /// </summary>
        public Country SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                PhoneNumberManager.SetUpPhoneCountriesBasedOnSelectedCountry(value);

                SetProperty(ref _selectedCountry, value);
                OnPropertyChanged(nameof(CanChangeCountry));

                StateManager.SetCountyBasedOnCountryCode(_selectedCountry, ProfileCountryIsoCode);
                CountryManager.SetPostCodeValidation(SelectedCountry, BillingAddressManager.Postcode);
                TaxManager.SetTaxVatLabels(ProfileCountryIsoCode);

                HandleFieldValueChanged();
            }
        }

        /// <summary>
        /// Re-evaluates SaveCommand on the main thread, fire-and-forget, whenever the busy state
        /// flips, since the busy state is part of CanExecuteSaveCommand.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            DeviceExtensions.InvokeOnMainThreadAsync(() => SaveCommand.RaiseCanExecuteChanged()).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// Fills the managers from the account being edited. Stored phone numbers have their code
        /// stripped before display. If the secondary phone's ISO code is blank, its country falls
        /// back to the primary phone's country.
        /// </summary>
        private void ConfigureAddressLocation()
        {
            PhoneNumberManager.PhonePrimary.Value = _accountToModify.PrimaryPhoneNumber.TelephoneNumber.GetPhoneWithoutCode();
            PhoneNumberManager.PhonePrimaryCountry = GetCountryByCountryIsoCode(_accountToModify.PrimaryPhoneNumber.CountryIsoCode);

            PhoneNumberManager.PhoneSecondary.Value = _accountToModify.SecondaryPhoneNumber.TelephoneNumber.GetPhoneWithoutCode();
            PhoneNumberManager.PhoneSecondaryCountry = string.IsNullOrWhiteSpace(_accountToModify.SecondaryPhoneNumber.CountryIsoCode) ? (GetCountryByCountryIsoCode(_accountToModify.PrimaryPhoneNumber.CountryIsoCode)) : (GetCountryByCountryIsoCode(_accountToModify.SecondaryPhoneNumber.CountryIsoCode));

            // The final argument is true here and false when a new fiscal status type is picked.
            TaxManager.PopulateTaxVatNumberData(TaxManager.TaxNumberSetting, _accountToModify, true);

            SelectedCountry = GetCountryByCountryIsoCode(_accountToModify.BillingAddress.CountryIsoCode);
            SetSelectedFiscalStatusTypeLabel();
            FiscalDataManager.SetSelecetedInvoicingOperatorLabel();

            _accountToModify.BillingAddress.Country = SelectedCountry.Name;

            CompanyManager.PopulateCompanyNameField(_accountToModify);

            BillingAddressManager.PopulateBillingAddressFields(_accountToModify.BillingAddress);
        }

        /// <summary>
        /// Matches the three-letter ISO code exactly, using ordinal string equality. Returns null
        /// when the code is blank, when no countries are loaded, or when no country matches.
        /// </summary>
        private Country GetCountryByCountryIsoCode(string countryIsoCode)
        {
            return !string.IsNullOrWhiteSpace(countryIsoCode) && CountryManager.HasCountries
                ? CountryManager.Countries.FirstOrDefault(country => country.IsoCodeThreeLetter == countryIsoCode) : null;
        }

        /// <summary>
        /// The picker receives a command that it invokes with the chosen country.
        /// </summary>
        private async Task ExecuteSelectCountryCommand()
        {
            var selectCountryCommand = new CustomAsyncCommand<Country>(ExecuteSetSelectedCountry);
            await CompanyPickerService.SelectCountry(CountryManager, SelectedCountry, selectCountryCommand);
        }

        /// <summary>
        /// Assigns through the setter first, so the states are loaded for the new country while the
        /// loader is shown.
        /// </summary>
        private async Task ExecuteSetSelectedCountry(Country selectedCountry)
        {
            SelectedCountry = selectedCountry;

            ShowLoader();
            await StateManager.ExecuteLoadStatesCommand(SelectedCountry);
            HideLoader();
        }

        /// <summary>
        /// ExecuteFieldValueChanged(null, null) takes the else branch, because null args is not
        /// EventArgs.Empty. The call therefore only refreshes the save state and does not re-check
        /// the VAT number.
        /// </summary>
        private async Task ValidatePhoneNumber(string numberInternalPrefix)
        {
            await PhoneNumberManager.ValidatePhonePrimaryNumber(numberInternalPrefix);
            ExecuteFieldValueChanged(null, null);
        }

        private async Task ValidateSecondaryPhoneNumber(string numberInternalPrefix)
        {
            await PhoneNumberManager.ValidatePhoneSecondaryNumber(numberInternalPrefix);
            ExecuteFieldValueChanged(null, null);
        }

        /// <summary>
        /// A non-null result records the current text as the initial primary or secondary number. A
        /// null result leaves the initial value untouched. Either way the save state is refreshed.
        /// </summary>
        private async Task ValidatePhoneNumber(Country phoneCountry, Validatable<string> phoneNumber, bool isPrimaryPhoneNumber = true, CancellationToken cancellationToken = default)
        {
            var validatedPhoneNumber = await PhoneNumberManager.ValidatePhoneNumber(phoneNumber.Value, phoneCountry, phoneNumber, cancellationToken, null, true);
            if (validatedPhoneNumber is not null)
            {
                if (isPrimaryPhoneNumber)
                {
                    PhoneNumberManager.InitialPhonePrimary = phoneNumber.Value;
                }
                else
                {
                    PhoneNumberManager.InitialPhoneSecondary = phoneNumber.Value;
                }
            }

            HandleFieldValueChanged();
        }

        /// <summary>
        /// On failure, or on success with null data, it raises CanChangeCountry so bound views
        /// re-read it. On success the SelectedCountry setter raises it later.
        /// </summary>
        private async Task LoadCountries()
        {
            var getCountriesResult = await CountryManager.LoadCountries();
            if (!getCountriesResult.IsSuccessful || getCountriesResult.Data is null)
            {
                OnPropertyChanged(nameof(CanChangeCountry));
            }
        }

        /// <summary>
        /// Central refresh point. The fiscal data fields get their VAT-dependent optional state
        /// from the current VAT number and flag, and the sender is passed through. SaveCommand's
        /// can-execute is then re-raised on the main thread without waiting.
        /// </summary>
        private void HandleFieldValueChanged(object sender = null, EventArgs args = null)
        {
            FiscalDataManager.SetIsOptionalWithVATForFiscalStatusData(TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, sender);
            DeviceExtensions.InvokeOnMainThreadAndForget(() => SaveCommand.RaiseCanExecuteChanged());
        }

        /// <summary>
        /// Fiscal validation is enabled for the sender first. Only a call with a null sender and
        /// exactly EventArgs.Empty starts a VAT number check, which raises SaveCommand itself.
        /// Every other call just refreshes.
        /// </summary>
        protected override void ExecuteFieldValueChanged(object sender, EventArgs args)
        {
            EnableFiscalValidation(sender);

            if (sender is null && args == EventArgs.Empty)
            {
                ExecuteValidateTaxVatNumberCommand().FireAndForgetSafeAsync();
            }
            else
            {
                HandleFieldValueChanged();
            }
        }

        protected override void ExecuteNotMandatoryFieldValueChanged()
        {
            base.ExecuteNotMandatoryFieldValueChanged();
            HandleFieldValueChanged();
        }

        /// <summary>
        /// Toggling VAT registration can change which fiscal fields are required, so each fiscal
        /// data item's rules are rebuilt after the VAT number is re-checked.
        /// </summary>
        private void ExecuteIsTaxVatRegisteredCheckbox()
        {
            TaxManager.TaxVatNumber.Validate();
            HandleFieldValueChanged();
            FiscalDataManager.FiscalStatusData.ForEach(UpdateFiscalStatusDataValidation);
        }

        /// <summary>
        /// Looks up the field definition by FieldName in the selected fiscal status type and skips
        /// items that have no definition. The selected type must be non-null here.
        /// </summary>
        private void UpdateFiscalStatusDataValidation(ExtendedData fiscalStatusData)
        {
            var extendedDataField = FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields.FirstOrDefault(field => field.FieldName == fiscalStatusData.FieldName);
            if (extendedDataField is null)
            {
                return;
            }

            // && binds tighter than ||, so a field is required when it is mandatory, or when it is
            // optional-with-VAT and the company is VAT registered. Example: IsMandatory false,
            // ExtendedDataIsOptionalWithVAT true and IsNotVatRegistered false make the field
            // required, and its label gets " *". With IsNotVatRegistered true, the field is not
            // required.
            if (extendedDataField.IsMandatory == true || extendedDataField.ExtendedDataIsOptionalWithVAT == true && !TaxManager.IsNotVatRegistered)
            {
                fiscalStatusData.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator["validation_required_field"] });
                fiscalStatusData.Key = Translator["fiscal_data_field_" + extendedDataField.FieldName.ToUpperInvariant()] + " *";
            }
            else
            {
                // Removes every required rule and keeps the other rules. The label loses the
                // asterisk.
                fiscalStatusData.ValidatableValue.ValidationRules.RemoveAll(rule => rule is RequiredValidationRule<string>);
                fiscalStatusData.Key = Translator["fiscal_data_field_" + extendedDataField.FieldName.ToUpperInvariant()];
            }

            // Validates again so that error messages match the rules just changed.
            fiscalStatusData.ValidatableValue.Validate();
        }

        /// <summary>
        /// Billing changes from the original need a backdate chosen in a popup, and a null result
        /// cancels the save. Without billing changes, the save uses the current UTC time and no
        /// back-tracking.
        /// </summary>
        private async Task ExecuteSaveCommand()
        {
            if (ChangesFromTheOriginalBillingInfoHasBeenDone(SelectedCountry))
            {
                var date = await PopupService.ShowPopupWithResult
                    <UpdateBackdatePopupViewModel, DateTime?>();

                if (!date.HasValue)
                {
                    return;
                }

                // True only when invoices need reissuing and the user confirmed the popup.
                var forceBackTrack = await CheckIfNeedReissueInvoices();
                await UpdateAccount(date.Value, forceBackTrack);
            }
            else
            {
                await UpdateAccount(DateTime.UtcNow);
            }
        }

        /// <summary>
        /// Validation uses the fiscal status country, the entered VAT number, the state id that
        /// StateManager derives for that country, and the selected type id. Changing any of these
        /// calls this again.
        /// </summary>
        private async Task ExecuteValidateTaxVatNumberCommand()
        {
            await TaxManager.ValidateTaxNumber(FiscalDataManager.FiscalStatus?.CountryIsoCode, TaxManager.TaxVatNumber.Value, StateManager.GetApiTaxVatValidationStateId(FiscalDataManager.FiscalStatus?.CountryIsoCode), FiscalDataManager.SelectedFiscalStatusType?.Id);
            SaveCommand.RaiseCanExecuteChanged();
        }

        private async Task ExecuteSelectFiscalStatusTypeCommand()
        {
            // The callback must set TaxNumberSetting and the skip flag before
            // ChangeTaxVatNumberValidation, which reads that setting. The fiscal fields are then
            // rebuilt for the new type after the VAT number is repopulated and re-checked.
            await FiscalDataPickerService.ExecuteSelectFiscalStatusType(FiscalDataManager, FiscalDataManager.FiscalStatus?.CountryIsoCode, new Command<FiscalStatusType>(async (selectedFiscalStatusType) =>
            {
                FiscalDataManager.SelectedFiscalStatusType = selectedFiscalStatusType;
                TaxManager.TaxNumberSetting = selectedFiscalStatusType.TaxNumberSettingOverrideId;
                TaxManager.SkipTaxNumberValidation = selectedFiscalStatusType.SkipTaxNumberValidation;

                ChangeTaxVatNumberValidation();

                TaxManager.PopulateTaxVatNumberData(TaxManager.TaxNumberSetting, _accountToModify, false);
                await ExecuteValidateTaxVatNumberCommand();
                SetSelectedFiscalStatusTypeLabel();

                FiscalDataManager.UpdateFiscalDataFields(selectedFiscalStatusType, TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, ExecuteFieldValueChanged, _accountToModify);

                HandleFieldValueChanged();
            }));
        }

        /// <summary>
        /// Re-applies the tax number rules for the current setting, then refreshes the save state.
        /// </summary>
        private void ChangeTaxVatNumberValidation()
        {
            TaxManager.ValidateTaxNumberWithExistingRules(TaxManager.TaxNumberSetting);
            HandleFieldValueChanged();
        }

        private async Task ExecuteSelectInvoicingOperatorCommand()
        {
            await FiscalDataPickerService
                .ExecuteSelectInvoicingOperator(FiscalDataManager, ExecuteFieldValueChanged, TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, _accountToModify);
        }

        /// <summary>
        /// Writes only to the first extended data item of the account's fiscal status. It writes
        /// the selected suggest option's value when checked, and an empty string when unchecked. An
        /// empty list leaves the account unchanged.
        /// </summary>
        private void UpdateBussinesCollectionsField(bool fieldChecked)
        {
            if (_accountToModify.FiscalStatus.ExtendedData.Count > 0)
            {
                _accountToModify.FiscalStatus.ExtendedData.FirstOrDefault().Value = fieldChecked ? FiscalDataManager.SelectedExtendedDataSuggestOption.OptionValue : string.Empty;
            }
        }

        /// <summary>
        /// Blank when no type is selected. Otherwise the key joins the country ISO code and the
        /// type code, for example "Lbl_FiscalStatusType_" + "AAA" + "_" + "B1".
        /// </summary>
        protected void SetSelectedFiscalStatusTypeLabel()
        {
            FiscalDataManager.SelectedFiscalStatusTypeLabel = FiscalDataManager.SelectedFiscalStatusType is null ?
                string.Empty : Translator["Lbl_FiscalStatusType_" + FiscalDataManager.FiscalStatus?.CountryIsoCode + '_' + FiscalDataManager.SelectedFiscalStatusType.Code];
        }

        /// <summary>
        /// The chosen state feeds the state id used in VAT validation, so the number is re-checked
        /// after each pick.
        /// </summary>
        private async Task ExecuteSelectStateCommand()
        {
            await ExecuteSelectState(async () =>
            {
                await ExecuteValidateTaxVatNumberCommand();
                HandleFieldValueChanged();
            }, SelectedCountry);
        }

        private async Task ExecuteSelectExtendedDataSuggestOptionCommand(IList<ExtendedDataFieldOption> suggestData)
        {
            // After a suggest option is toggled, the tax rules are re-applied and the number is
            // re-checked before the account's first extended data value is updated.
            await FiscalDataPickerService.ExecuteSelectExtendedDataSuggestOption(FiscalDataManager, suggestData, async fieldChecked =>
            {
                ChangeTaxVatNumberValidation();
                await ExecuteValidateTaxVatNumberCommand();
                UpdateBussinesCollectionsField(fieldChecked);
                HandleFieldValueChanged();
            });
        }

        /// <summary>
        /// Copies the Id from the option with the same OptionValue in the fiscal status's first
        /// extended data field. This lookup uses First, which throws when no option matches.
        /// </summary>
        private void SetSelectedExtendedDataFieldOption(ExtendedDataFieldOption extendedDataFieldOption)
        {
            FiscalDataManager.SelectedExtendedDataFieldOption = extendedDataFieldOption;
            if (FiscalDataManager.SelectedExtendedDataFieldOption != null)
            {
                var selectedExtendedDataFieldOption = FiscalDataManager.FiscalStatus.ExtendedDataFields?.FirstOrDefault()
                    .FieldOptions?.First(option => option.OptionValue == FiscalDataManager.SelectedExtendedDataFieldOption.OptionValue);
                if (selectedExtendedDataFieldOption != null)
                {
                    FiscalDataManager.SelectedExtendedDataFieldOption.Id = selectedExtendedDataFieldOption.Id;
                }
            }
        }

        /// <summary>
        /// Finds the first auto-suggest field (either control type) of the selected fiscal status
        /// type. OptionCode and Id are copied from its option with the same value, and nothing is
        /// copied when there is no match.
        /// </summary>
        private void SetSelectedSuggestOptionValue(ExtendedDataFieldOption suggestOption)
        {
            FiscalDataManager.SelectedExtendedDataSuggestOption = suggestOption;
            if (FiscalDataManager.SelectedExtendedDataSuggestOption != null)
            {
                var selectedExtendedDataFieldSuggestOption = FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields
                    ?.FirstOrDefault(extendedDataField => extendedDataField.ExtendedDataControlType is ExtendedDataControlType.AutoSuggest or ExtendedDataControlType.AutoSuggestionTextBox)
                    .FieldOptions?.FirstOrDefault(option => option.OptionValue == suggestOption.OptionValue);
                if (selectedExtendedDataFieldSuggestOption != null)
                {
                    FiscalDataManager.SelectedExtendedDataSuggestOption.OptionCode =
                        selectedExtendedDataFieldSuggestOption.OptionCode;
                    FiscalDataManager.SelectedExtendedDataSuggestOption.Id = selectedExtendedDataFieldSuggestOption.Id;
                }
            }
        }

        /// <summary>
        /// Copies all manager values into the account before it is sent. The VAT number is cleared
        /// only when the setting is neither company-number mandatory nor optional and the company
        /// is not VAT registered.
        /// </summary>
        private void UpdateAccount()
        {
            _accountToModify.Name = CompanyManager.CompanyName.Value;
            _accountToModify.TaxVatNumber = TaxManager.TaxVatNumber.Value;
            if (TaxManager.TaxNumberSetting != TaxNumberSetting.CompanyNumberMandatory && TaxManager.TaxNumberSetting != TaxNumberSetting.CompanyNumberOptional && TaxManager.IsNotVatRegistered)
            {
                _accountToModify.TaxVatNumber = string.Empty;
            }

            _accountToModify.BillingAddress.Country = SelectedCountry.Name;
            _accountToModify.BillingAddress.CountryIsoCode = SelectedCountry.IsoCodeThreeLetter;

            _accountToModify.BillingAddress.AddressLine1 = BillingAddressManager.BillingAddressLine1.Value;
            _accountToModify.BillingAddress.AddressLine2 = BillingAddressManager.BillingAddressLine2;
            _accountToModify.BillingAddress.AddressLine3 = BillingAddressManager.BillingAddressLine3;
            _accountToModify.BillingAddress.City = BillingAddressManager.City.Value;
            _accountToModify.BillingAddress.Country = SelectedCountry.Name;
            _accountToModify.BillingAddress.CountryIsoCode = SelectedCountry.IsoCodeThreeLetter;
            _accountToModify.BillingAddress.CountyStateProvince = StateManager.County?.StateName;
            // A null county leaves both the name and the id null. The id is formatted with the
            // invariant culture.
            _accountToModify.BillingAddress.CountyStateProvinceId = StateManager.County?.Id.ToString(CultureInfo.InvariantCulture);
            _accountToModify.BillingAddress.Postcode = BillingAddressManager.Postcode.Value;

            // Without a selected type or a fiscal status, the account's fiscal status is removed.
            if (FiscalDataManager.SelectedFiscalStatusType is null || FiscalDataManager.FiscalStatus is null)
            {
                _accountToModify.FiscalStatus = null;
            }
            else
            {
                _accountToModify.FiscalStatus = new FiscalStatusInfo
                {
                    FiscalStatusTypeId = FiscalDataManager.SelectedFiscalStatusType.Id,
                    ExtendedData = new List<ExtendedData>()
                };
                // The first entry maps the fiscal status name to the type description. Each fiscal
                // data item whose field belongs to the selected type then adds one entry, and
                // unmatched items are skipped.
                _accountToModify.FiscalStatus.ExtendedData.Add(new ExtendedData { Key = FiscalDataManager.FiscalStatus.Name, Value = FiscalDataManager.SelectedFiscalStatusType.Description });
                foreach (var fiscalStatusDatum in FiscalDataManager.FiscalStatusData)
                {
                    var fiscalStatusType = FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields.FirstOrDefault(x => x.FieldName == fiscalStatusDatum.FieldName);
                    if (fiscalStatusType is null)
                    {
                        continue;
                    }

                    _accountToModify.FiscalStatus.ExtendedData.Add(new ExtendedData { Key = fiscalStatusType.FieldName, Value = fiscalStatusDatum.ValidatableValue.Value });
                }
            }

            // For e-invoicing, the fiscal status built above is replaced entirely.
            if (FiscalDataManager.IsEInvoicing)
            {
                UpdateAccountWithEInvoicingInformation();
            }

            _accountToModify.PrimaryPhoneNumber.CountryIsoCode = PhoneNumberManager.PhonePrimaryCountry.IsoCodeThreeLetter;
            // The stored number is the country dial code, then Values.InternalPrefix, then the
            // entered digits. ConfigureAddressLocation strips this code again when the page loads.
            _accountToModify.PrimaryPhoneNumber.TelephoneNumber = PhoneNumberManager.PhonePrimaryCountry.DialCode + Values.InternalPrefix + PhoneNumberManager.PhonePrimary.Value;

            // A blank secondary number removes the whole secondary phone from the account.
            if (string.IsNullOrWhiteSpace(PhoneNumberManager.PhoneSecondary.Value))
            {
                _accountToModify.SecondaryPhoneNumber = null;
            }
            else
            {
                _accountToModify.SecondaryPhoneNumber.CountryIsoCode = PhoneNumberManager.PhoneSecondaryCountry.IsoCodeThreeLetter;
                _accountToModify.SecondaryPhoneNumber.TelephoneNumber = PhoneNumberManager.PhoneSecondaryCountry.DialCode + Values.InternalPrefix + PhoneNumberManager.PhoneSecondary.Value;
            }
        }

        /// <summary>
        /// Builds a fiscal status with no type id. It holds at most two entries: the selected field
        /// option's field name and value, if one is set, and only the first fiscal data item.
        /// </summary>
        private void UpdateAccountWithEInvoicingInformation()
        {
            var extendedData = new List<ExtendedData>();
            _accountToModify.FiscalStatus = new FiscalStatusInfo
            {
                ExtendedData = new List<ExtendedData>()
            };

            if (FiscalDataManager.SelectedExtendedDataFieldOption != null)
            {
                extendedData.Add(new ExtendedData { Key = FiscalDataManager.SelectedExtendedDataFieldOption.FieldName, Value = FiscalDataManager.SelectedExtendedDataFieldOption.OptionValue });
            }

            var fiscalStatusDatum = FiscalDataManager.FiscalStatusData.FirstOrDefault();
            if (fiscalStatusDatum != null)
            {
                extendedData.Add(new ExtendedData { Key = fiscalStatusDatum.FieldName, Value = fiscalStatusDatum.ValidatableValue.Value });
            }

            _accountToModify.FiscalStatus.ExtendedData = extendedData;
        }

        /// <summary>
        /// The account is mutated before the call. After a failed save it is still mutated, and the
        /// page stays open.
        /// </summary>
        private async Task UpdateAccount(DateTime date, bool forceBackTrack = false)
        {
            UpdateAccount();

            ShowLoader();
            var result = await _companyManager.UpdateCompanyAccount(_accountToModify, date, forceBackTrack);
            HideLoader();

            var navigationParameters = new NavigationParameters();
            // On success, the returned account, status code, fiscal status and countries are
            // passed back, and the stored company name is updated from the result.
            if (result.IsSuccessful)
            {
                navigationParameters.Add(PageParameterNames.ResultStatusCode, result.StatusCode);
                navigationParameters.Add(PageParameterNames.СompanyDetails, result.Data);
                navigationParameters.Add(PageParameterNames.ParamFiscalStatus, FiscalDataManager.FiscalStatus);
                navigationParameters.Add(PageParameterNames.ParamCanProceedToDocumentsList, true);
                navigationParameters.Add(PageParameterNames.CountriesList, CountryManager.Countries);
                UserContext.CompanyName = result.Data.Name;
            }
            else if (result.StatusCode is 409)
            {
                navigationParameters.Add(PageParameterNames.ParameterIsServerError, true);
                navigationParameters.Add(PageParameterNames.ParamCanProceedToDocumentsList, false);
            }
            else
            {
               return;
            }

            // Set before navigating so that CanNavigateFromAsync skips the unsaved-changes popup.
            _isUsernameAlreadyExisting = true;
            await NavigationService.NavigateBackAsync(navigationParameters);
        }

        /// <summary>
        /// Returns false without a popup when no reissue is needed. Otherwise it returns the user's
        /// choice from the confirmation popup.
        /// </summary>
        private async Task<bool> CheckIfNeedReissueInvoices()
        {
            var canSaveChanges = false;
            var needReissueInvoices = await _companyManager.CheckIfNeedReissueInvoices();
            if (needReissueInvoices)
            {
                var messagePopupParameters = new NavigationParameters()
                {
                    { PageParameterNames.Title, Translator["reissue_documents_title"]},
                    { PageParameterNames.Description, Translator["reissue_documents_description"]},
                    { PageParameterNames.СonfirmationKey, Translator["reissue_documents_confirm_button"]},
                    { PageParameterNames.CancellationKey, Translator["reissue_documents_decline_button"]},
                };
                canSaveChanges = await PopupService.ShowPopupWithResult
                    <ConfirmationPopupPageViewModel, bool>(messagePopupParameters);
            }

            return canSaveChanges;
        }
    }
}
