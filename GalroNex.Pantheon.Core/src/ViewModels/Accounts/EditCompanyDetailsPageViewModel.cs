/*
 * Drives the page for editing an account's company billing details. It takes the account, the
 * country list, the tax-number setting and the fiscal status from navigation parameters, fills the
 * page's managers from them, and writes the edited values back into that same Account object
 * before sending it to the company manager. Field state is split across the country, phone, state,
 * tax, fiscal-data, billing-address and company managers, which are all initialised against this
 * view model. RefreshFiscalDataValidation re-applies fiscal-data rules and re-evaluates Save.
 * OnNavigatedToAsync reads the account stored by InitializeAwareAsync, so that call has to come
 * first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using Xamarin;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Edit-mode company details view model. Change tracking and field checks such as
    /// ChangesFromInitialValuesHasBeenDone and FieldIsValid come from the base class.
    /// </summary>
    public sealed class EditCompanyDetailsPageViewModel : BaseCompanyDetailsViewModel
    {
        /// <summary>
        /// Used for the invoice-reissue check and the update request. It is initialised in the
        /// constructor and torn down in Destroy.
        /// </summary>
        private readonly ICompanyManager companyManagerField;

        private Country selectedCountryField;
        private string companyNameTooltipTranslationKeyField;
        /// <summary>
        /// The account received through navigation. It is the source when the fields are populated,
        /// and it is also the object that ExecuteUpdateBillingInfoFields changes in place and sends
        /// on save.
        /// </summary>
        private Account billingInfoField;
        /// <summary>
        /// Set only just before the post-save navigation back, so CanNavigateFromAsync lets that
        /// navigation through without asking the user to confirm leaving.
        /// </summary>
        private bool isNavigationOverriddenField;

        private IAsyncCommand selectFiscalStatusTypeCommandField;
        private ICommand isTaxVatRegisteredCheckboxCommandField;
        private IAsyncCommand countryPickerCommandField;
        private IAsyncCommand selectStateCommandField;
        private IAsyncCommand saveCommandField;
        private ICommand fiscalStatusDataChangedCommandField;
        private IAsyncCommand validateTaxVatNumberCommandField;
        private IAsyncCommand selectInvoicingOperatorCommandField;
        private IAsyncCommand<List<ExtendedDataFieldOption>> selectExtendedDataSuggestOptionCommandField;

        private bool shouldPopulateExtendFiscalData;

        public EditCompanyDetailsPageViewModel(
            IBaseService baseService,
            ICompanyManager companyManager,
            IDependencyWrapper<BaseCompanyDetailsViewModel> companyDetailsWrapper)
            : base(baseService, companyDetailsWrapper)
        {
            this.companyManagerField = companyManager;

            ((IManager)this.CountryManager).Init(this);
            ((IManager)this.PhoneNumberManager).Init(this);
            ((IManager)this.StateManager).Init(this);
            ((IManager)this.TaxManager).Init(this);
            ((IManager)this.FiscalDataManager).Init(this);
            ((IManager)this.companyManagerField).Init(this);

            // Gives the phone manager a callback to run after its own validation, so a phone
            // change also refreshes fiscal-data rules and the Save state.
            this.PhoneNumberManager.SetGeneralValidationAction(this.RefreshFiscalDataValidation);

            // The tooltip text is built once here from two translated strings joined by the Space
            // constant.
            this.CompanyNameTooltipTranslationKey = this.Translator[TranslationConstants.MandatoryLabel] + TranslationConstants.Space + this.Translator[TranslationConstants.PresentInPassport];

            this.SelectFiscalStatusTypeCommand = new CustomAsyncCommand(this.ExecuteSelectFiscalStatusType);
            this.IsTaxVatRegisteredCheckboxCommand = new Command(this.ExecuteIsTaxVatRegisteredCheckboxCommand);
            // The country picker and the state picker (next line) share the same
            // CanExecuteCountryPickerCommand condition.
            this.CountryPickerCommand = new CustomAsyncCommand(this.ExecuteCountryPickerCommand, () => this.CanExecuteCountryPickerCommand);
            this.SelectStateCommand = new CustomAsyncCommand(this.ExecuteSelectStateCommand, () => this.CanExecuteCountryPickerCommand);
            // The UI re-reads CanExecuteSaveCommand when RaiseCanExecuteChanged is called on this
            // command. That happens in RefreshFiscalDataValidation, OnIsBusyChanged and
            // ExecuteValidateTaxVatNumberCommand.
            this.SaveCommand = new CustomAsyncCommand(this.ExecuteSaveCommand, () => this.CanExecuteSaveCommand);
            this.FiscalStatusDataChangedCommand = new Command(() => this.RefreshFiscalDataValidation());
            this.ValidateTaxVatNumberCommand = new CustomAsyncCommand(this.ExecuteValidateTaxVatNumberCommand, () => this.CanExecuteValidateTaxVatNumberCommand);
            // Both phone validation commands receive the entered number as their string parameter
            // and share one can-execute check.
            this.ValidatePrimaryPhoneNumberCommand = new CustomAsyncCommand<string>(this.ExecuteValidatePrimaryPhoneNumberCommand, this.CanExecuteValidatePhoneNumberCommand);
            this.ValidateSecondaryPhoneNumberCommand = new CustomAsyncCommand<string>(this.ExecuteValidateSecondaryPhoneNumberCommand, this.CanExecuteValidatePhoneNumberCommand);
            this.SelectInvoicingOperatorCommand = new CustomAsyncCommand(this.ExecuteSelectInvoicingOperator);
            this.SelectExtendedDataSuggestOptionCommand = new CustomAsyncCommand<List<ExtendedDataFieldOption>>(this.ExecuteSelectExtendedDataSuggestOption);

            // Starts with an empty list, so the ForEach in the checkbox handler and the loop on
            // save work before any fiscal fields have been built.
            this.FiscalDataManager.FiscalStatusData = [];
        }

        public IAsyncCommand SelectFiscalStatusTypeCommand
        {
            get => this.selectFiscalStatusTypeCommandField;
            private set => this.selectFiscalStatusTypeCommandField = value;
        }

        public ICommand IsTaxVatRegisteredCheckboxCommand
        {
            get => this.isTaxVatRegisteredCheckboxCommandField;
            private set => this.isTaxVatRegisteredCheckboxCommandField = value;
        }

        public IAsyncCommand CountryPickerCommand
        {
            get => this.countryPickerCommandField;
            private set => this.countryPickerCommandField = value;
        }

        public IAsyncCommand SelectStateCommand
        {
            get => this.selectStateCommandField;
            private set => this.selectStateCommandField = value;
        }

        public IAsyncCommand SaveCommand
        {
            get => this.saveCommandField;
            private set => this.saveCommandField = value;
        }

        public ICommand FiscalStatusDataChangedCommand
        {
            get => this.fiscalStatusDataChangedCommandField;
            private set => this.fiscalStatusDataChangedCommandField = value;
        }

        public IAsyncCommand ValidateTaxVatNumberCommand
        {
            get => this.validateTaxVatNumberCommandField;
            private set => this.validateTaxVatNumberCommandField = value;
        }

        public IAsyncCommand SelectInvoicingOperatorCommand
        {
            get => this.selectInvoicingOperatorCommandField;
            private set => this.selectInvoicingOperatorCommandField = value;
        }

        public IAsyncCommand<List<ExtendedDataFieldOption>> SelectExtendedDataSuggestOptionCommand
        {
            get => this.selectExtendedDataSuggestOptionCommandField;
            private set => this.selectExtendedDataSuggestOptionCommandField = value;
        }

        public bool ShouldPopulateExtendFiscalData
        {
            get => this.shouldPopulateExtendFiscalData;
            set => this.shouldPopulateExtendFiscalData = value;
        }

        /// <summary>
        /// Notified from the SelectedCountry setter and after a failed country load, so the country
        /// picker's availability follows the loaded list.
        /// </summary>
        public bool CanChangeCountry => this.CountryManager.HasCountries;

        /// <summary>
        /// Save is enabled only when all three hold: something differs from the initial values, the
        /// fields are valid for the selected country, and no operation is in progress.
        /// </summary>
        public bool CanExecuteSaveCommand =>
            this.ChangesFromInitialValuesHasBeenDone(this.SelectedCountry) &&
            this.FieldIsValid(this.SelectedCountry) &&
            !this.IsBusy;

        /// <summary>
        /// Blocks tax number validation while the page is busy.
        /// </summary>
        public bool CanExecuteValidateTaxVatNumberCommand => !this.IsBusy;

        public string CompanyNameTooltipTranslationKey
        {
            get
            {
                return this.companyNameTooltipTranslationKeyField;
            }

            set
            {
                _ = this.SetProperty(ref this.companyNameTooltipTranslationKeyField, value, nameof(this.CompanyNameTooltipTranslationKey));
            }
        }

        /// <summary>
        /// Each assignment re-derives the dependent settings in this order: phone country lists,
        /// the stored value, the state/county for the new country and the profile country, the
        /// postcode rule, the tax labels for the profile country, and finally the fiscal-data
        /// validation and Save state.
        /// </summary>
        public override Country SelectedCountry
        {
            get
            {
                return this.selectedCountryField;
            }

            set
            {
                // Runs before the new value is stored, so the phone manager gets the country
                // directly from the setter argument.
                this.PhoneNumberManager.SetUpPhoneCountriesBasedOnSelectedCountry(value);

                _ = this.SetProperty(ref this.selectedCountryField, value, nameof(this.SelectedCountry));

                this.OnPropertyChanged(nameof(this.CanChangeCountry));

                this.StateManager.SetCountyBasedOnCountryCode(this.selectedCountryField, this.ProfileCountryIsoCode);

                this.CountryManager.SetPostCodeValidation(this.SelectedCountry, this.BillingAddressManager.Postcode);

                this.TaxManager.SetTaxVatLabels(this.ProfileCountryIsoCode);

                this.RefreshFiscalDataValidation();
            }
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The matching HideLoader call is at the end of OnNavigatedToAsync, not in this
            // method.
            this.ShowLoader(false);

            await base.InitializeAwareAsync(navigationParameters);

            // When countries arrive here, HasCountries is already true, so OnNavigatedToAsync
            // skips loading them again.
            if (navigationParameters.TryGetValue(NavigationParameter.Countries, out IList<Country> countries))
            {
                this.CountryManager.Countries = countries;
            }

            // The return value is discarded. If there is no account parameter, the field keeps its
            // previous value.
            _ = navigationParameters.TryGetValue(NavigationParameter.Account, out this.billingInfoField);

            if (navigationParameters.TryGetValue(NavigationParameter.TaxNumberSetting, out string taxNumberSetting))
            {
                // The setting arrives as a string. Enum.Parse throws ArgumentException when it is
                // neither a TaxNumberSetting name nor a numeric value.
                this.TaxManager.TaxNumberSetting = Enum.Parse<TaxNumberSetting>(taxNumberSetting);
            }

            if (navigationParameters.TryGetValue(NavigationParameter.FiscalStatus, out FiscalStatus fiscalStatus))
            {
                this.FiscalDataManager.FiscalStatus = fiscalStatus;

                // E-invoicing means the status has no types but has extended data fields. For
                // example, Types with 0 items and 2 extended fields gives true. A null
                // FiscalStatus or a null Types list makes the comparison null == 0, which gives
                // false.
                this.FiscalDataManager.IsEInvoicing = this.FiscalDataManager.FiscalStatus?.Types?.Count == 0 && this.FiscalDataManager.FiscalStatus?.ExtendedDataFields?.Count > 0;

                // Type configuration for the fiscal status country is loaded before visibility is
                // recalculated.
                await this.FiscalDataManager.LoadFiscalStatusTypesConfiguration(fiscalStatus?.CountryIsoCode);

                this.FiscalDataManager.UpdateFiscalDataVisibility();
            }

            if (navigationParameters.TryGetValue(NavigationParameter.FiscalStatusType, out FiscalStatusType fiscalStatusType))
            {
                // A preselected type is applied, then its label is built for the fiscal status
                // country.
                this.FiscalDataManager.SelectedFiscalStatusType = fiscalStatusType;

                this.FiscalDataManager.SetSelectedFiscalStatusTypeLabel(TranslationConstants.BillingCountryIso, this.FiscalDataManager.FiscalStatus?.CountryIsoCode);
            }

            if (navigationParameters.TryGetValue(NavigationParameter.SelectedExtendedDataFieldOption, out ExtendedDataFieldOption selectedExtendedDataOption))
            {
                // Restores a previously chosen extended data option through the manager's
                // initial-selection setter.
                this.FiscalDataManager.SetInitialSelectedFiscalStatusExtendedData(selectedExtendedDataOption);
            }

            if (navigationParameters.TryGetValue(NavigationParameter.SelectedExtendedSuggestOption, out ExtendedDataFieldOption selectedExtendedSuggestOption))
            {
                this.FiscalDataManager.SetInitialSelectedSuggestOption(selectedExtendedSuggestOption);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning from another page, or restoring a network error popup, leaves the current
            // edits in place instead of re-populating them from the account.
            if (navigationParameters.NavigationMode == NavigationMode.Back ||
                navigationParameters.ContainsKey(NavigationParameter.RestoreNetworkErrorPopup))
            {
                return;
            }

            // The profile country code and the country list load in parallel. Both are needed
            // before population, because PopulateBillingInfoFields looks up countries and the
            // SelectedCountry setter uses ProfileCountryIsoCode.
            var tasks = new List<Task>() { this.GetProfileCountryIsoCode() };

            if (!this.CountryManager.HasCountries)
            {
                tasks.Add(this.LoadCountries());
            }

            await Task.WhenAll(tasks);

            // Applies the rules for the tax setting received by navigation before the fields are
            // filled.
            this.ValidateTaxVatNumberWithExistingRules();

            this.PopulateBillingInfoFields();

            // E-invoicing builds its field set without a selected fiscal status type. The standard
            // path builds fields for the selected type. Both receive ExecuteFieldValueChanged as
            // the change callback.
            if (!this.FiscalDataManager.IsEInvoicing)
            {
                this.FiscalDataManager.UpdateFiscalDataFields(
                    this.FiscalDataManager.SelectedFiscalStatusType,
                    this.TaxManager.TaxVatNumber,
                    this.TaxManager.IsNotVatRegistered,
                    this.ExecuteFieldValueChanged,
                    this.billingInfoField);
            }
            else
            {
                this.FiscalDataManager.UpdateEInvoicingDataFields(
                    this.TaxManager.TaxVatNumber,
                    this.TaxManager.IsNotVatRegistered,
                    this.ExecuteFieldValueChanged,
                    this.billingInfoField);
            }

            // Records the account, the VAT flag, the selected type id and the country name after
            // population, so these values reflect the filled-in page.
            this.SetInitialData(this.billingInfoField, this.TaxManager.IsNotVatRegistered, this.FiscalDataManager.SelectedFiscalStatusType?.Id, this.SelectedCountry?.Name);

            if (this.FiscalDataManager.FiscalStatus != null)
            {
                // Static fiscal properties are set up only when a fiscal status was passed in.
                this.FiscalDataManager.SetUpFiscalDataStaticProperties(this.FiscalDataManager.FiscalStatus.CountryIsoCode);
            }

            // The first tooltip string is looked up with a key built from a constant plus the
            // profile country code, so each profile country can have its own text.
            this.FiscalDataManager.SetUpInvoicingOperatorTooltipStaticTranslations(
                this.Translator[TranslationConstants.IssuePhoneringTooltip + this.ProfileCountryIsoCode],
                this.Translator[TranslationConstants.InvoicingOperatorTooltip]);

            // States load only when a country was resolved. The county is then matched from the
            // account's stored id.
            if (this.SelectedCountry is not null)
            {
                await this.StateManager.LoadStates(this.SelectedCountry, cancellationToken);
            }

            this.StateManager.PopulateCounty(this.billingInfoField.BillingAddress.CountyStateProvinceId);

            // Only non-blank numbers are validated. Both validations run concurrently, and the
            // secondary passes isPrimary false so it updates the secondary baseline.
            var validatePhoneNumbersTasks = new List<Task>();

            if (!string.IsNullOrWhiteSpace(this.PhoneNumberManager.PhonePrimary.Value))
            {
                validatePhoneNumbersTasks.Add(this.ValidatePhoneNumber(
                    this.PhoneNumberManager.PhonePrimaryCountry,
                    this.PhoneNumberManager.PhonePrimary,
                    cancellationToken: cancellationToken));
            }

            if (!string.IsNullOrWhiteSpace(this.PhoneNumberManager.PhoneSecondary.Value))
            {
                validatePhoneNumbersTasks.Add(this.ValidatePhoneNumber(
                    this.PhoneNumberManager.PhoneSecondaryCountry,
                    this.PhoneNumberManager.PhoneSecondary,
                    false,
                    cancellationToken));
            }

            await Task.WhenAll(validatePhoneNumbersTasks);

            // One final refresh after all validations, so Save reflects the fully loaded page
            // before the loader is hidden.
            this.RefreshFiscalDataValidation();

            this.HideLoader(false);
        }

        /// <summary>
        /// Leave confirmation flow. An overridden navigation passes straight through. Otherwise the
        /// popup result decides, and the base class decides only if the popup does not block.
        /// </summary>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Skip confirmation if the navigation is overridden (even if the user did not modify the data)
            if (this.isNavigationOverriddenField)
            {
                return true;
            }

            var response = await this.ShowLeaveConfirmationPopupAsync(navigationParameters, this.SelectedCountry);

            if (response)
            {
                // A true popup result cancels the navigation.
                return false;
            }

            var result = await base.CanNavigateFromAsync(navigationParameters);

            return result;
        }

        /// <summary>
        /// Save's availability depends on IsBusy, so each busy change re-raises CanExecuteChanged
        /// on the main thread without awaiting it.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // Calls the save command to validate if it can execute the command depending on the actual situation
            DeviceExtensions.InvokeOnMainThreadAsync(() => this.SaveCommand.RaiseCanExecuteChanged()).FireAndForgetSafeAsync();
        }

        /// <summary>
        /// Copies the stored account into the managers in a fixed order: phones, tax data, country
        /// (whose setter triggers its own side effects), fiscal labels, then company name and
        /// address.
        /// </summary>
        private void PopulateBillingInfoFields()
        {
            var billingInfo = this.billingInfoField;

            this.PhoneNumberManager.PhonePrimary.Value = billingInfo.PrimaryPhoneNumber.TelephoneNumber.GetPhoneWithoutCode();
            this.PhoneNumberManager.PhonePrimaryCountry = this.FindCountryByIsoCodeThreeLetter(billingInfo.PrimaryPhoneNumber.CountryIsoCode);

            this.PhoneNumberManager.PhoneSecondary.Value = billingInfo.SecondaryPhoneNumber.TelephoneNumber.GetPhoneWithoutCode();
            // A blank secondary country code falls back to the primary country. For example,
            // primary code "GBR" and an empty secondary code look up "GBR" for both phones.
            this.PhoneNumberManager.PhoneSecondaryCountry = string.IsNullOrWhiteSpace(billingInfo.SecondaryPhoneNumber.CountryIsoCode) ? this.FindCountryByIsoCodeThreeLetter(billingInfo.PrimaryPhoneNumber.CountryIsoCode) : this.FindCountryByIsoCodeThreeLetter(billingInfo.SecondaryPhoneNumber.CountryIsoCode);

            // The true flag here is for initial population. ExecuteSetSelectedFiscalStatusType
            // passes false when it re-populates.
            this.TaxManager.PopulateTaxVatNumberData(this.TaxManager.TaxNumberSetting, billingInfo, true);

            this.SelectedCountry = this.FindCountryByIsoCodeThreeLetter(billingInfo.BillingAddress.CountryIsoCode);

            this.FiscalDataManager.SetSelectedFiscalStatusTypeLabel(TranslationConstants.BillingCountryIso, this.FiscalDataManager.FiscalStatus?.CountryIsoCode);

            this.FiscalDataManager.SetSelectedInvoicingOperatorLabel();

            // Writes the resolved country name back into the account.
            billingInfo.BillingAddress.Country = this.SelectedCountry.Name;

            this.CompanyManager.PopulateCompanyNameField(billingInfo);

            this.BillingAddressManager.PopulateBillingAddressFields(billingInfo.BillingAddress);
        }

        /// <summary>
        /// Returns null when the code is blank, when no countries are loaded, or when nothing
        /// matches. The match uses exact, case-sensitive string equality on the three-letter code.
        /// </summary>
        private Country FindCountryByIsoCodeThreeLetter(string isoCodeThreeLetter) => !string.IsNullOrWhiteSpace(isoCodeThreeLetter) && this.CountryManager.HasCountries ?
            this.CountryManager.Countries.FirstOrDefault(country => country.IsoCodeThreeLetter == isoCodeThreeLetter) :
            null;

        /// <summary>
        /// If there are changes against the original billing info, the user picks a backdate, and a
        /// cancelled popup (null) aborts without saving. Otherwise the company is saved with the
        /// current UTC time and no reissue.
        /// </summary>
        private async Task ExecuteSaveCommand()
        {
            if (this.ChangesFromTheOriginalBillingInfoHasBeenDone(this.SelectedCountry))
            {
                var backdate = await this.PopupService.ShowPopupWithResult<UpdateBackdatePopupViewModel, DateTime?>(null);

                if (!backdate.HasValue)
                {
                    return;
                }

                // Asked only after a backdate was chosen, so the reissue choice applies to
                // backdated changes.
                var reissueInvoices = await this.CheckIfReissueInvoicesIsNeeded();

                await this.UpdateCompany(backdate.Value, reissueInvoices);
            }
            else
            {
                await this.UpdateCompany(DateTime.UtcNow, false);
            }
        }

        /// <summary>
        /// The confirmation popup is shown only when the company manager reports that a reissue is
        /// needed. Otherwise the result stays false.
        /// </summary>
        private async Task<bool> CheckIfReissueInvoicesIsNeeded()
        {
            var reissueInvoices = false;

            if (await this.companyManagerField.CheckIfNeedReissueInvoices())
            {
                var parameters = new NavigationParameters
                {
                    [NavigationParameter.PopupTitle] = this.Translator[TranslationConstants.ReissueInvoicesTitle],
                    [NavigationParameter.PopupMessage] = this.Translator[TranslationConstants.ReissueInvoicesMessage],
                    [NavigationParameter.PopupDescription] = this.Translator[TranslationConstants.ReissueInvoicesDescription],
                    [NavigationParameter.AcceptButtonText] = this.Translator[TranslationConstants.ReissueInvoicesAccept],
                    [NavigationParameter.CancelButtonText] = this.Translator[TranslationConstants.ReissueInvoicesCancel],
                };

                reissueInvoices = await this.PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(parameters);
            }

            return reissueInvoices;
        }

        /// <summary>
        /// Writes the page values into the account, sends it, and then branches on the response.
        /// Success navigates back with the updated account. A 409 Conflict navigates back with a
        /// conflict flag. Any other failure stays on the page with the loader hidden.
        /// </summary>
        private async Task UpdateCompany(DateTime backdate, bool reissueInvoices = false)
        {
            this.ExecuteUpdateBillingInfoFields();

            this.ShowLoader(false);

            var response = await this.companyManagerField.UpdateCompanyAccount(this.billingInfoField, backdate, reissueInvoices);

            this.HideLoader(false);

            var parameters = new NavigationParameters();

            if (response.IsSuccessful)
            {
                parameters.Add(NavigationParameter.StatusCode, response.StatusCode);
                parameters.Add(NavigationParameter.Account, response.Data);
                parameters.Add(NavigationParameter.FiscalStatus, this.FiscalDataManager.FiscalStatus);
                parameters.Add(NavigationParameter.IsCompanyUpdated, true);
                parameters.Add(NavigationParameter.Countries, this.CountryManager.Countries);

                // The user context takes the company name from the server response, not from the
                // local field.
                this.UserContext.CompanyName = response.Data.Name;
            }
            else if (response.StatusCode == (int)HttpStatusCode.Conflict)
            {
                parameters.Add(NavigationParameter.IsUpdateConflict, true);
                parameters.Add(NavigationParameter.IsCompanyUpdated, false);
            }
            else
            {
                return;
            }

            // Set before NavigateBackAsync, so the leave confirmation in CanNavigateFromAsync is
            // skipped for this navigation.
            this.isNavigationOverriddenField = true;

            await this.NavigationService.NavigateBackAsync(parameters);
        }

        private async Task ExecuteCountryPickerCommand()
        {
            // The picker service reports the chosen country through SelectCountry, which also
            // loads states and checks the fiscal type.
            var command = new CustomAsyncCommand<Country>(this.SelectCountry);
            await this.CompanyPickerService.SelectCountry(
                this.CountryManager,
                this.SelectedCountry,
                command);
        }

        private async Task ExecuteSelectStateCommand() =>
            await this.ExecuteSelectState(this.OnStateSelected, this.SelectedCountry);

        /// <summary>
        /// async void because it is passed as a parameterless callback. It awaits the server tax
        /// validation and then refreshes validation.
        /// </summary>
        private async void OnStateSelected()
        {
            await this.ExecuteValidateTaxVatNumberCommand();

            this.RefreshFiscalDataValidation();
        }

        private async Task LoadCountries()
        {
            var response = await this.CountryManager.LoadCountries();

            // After an unsuccessful or empty load, CanChangeCountry is re-announced so the picker
            // reflects whether countries exist.
            if (!response.IsSuccessful || response.Data == null)
            {
                this.OnPropertyChanged(nameof(this.CanChangeCountry));
            }
        }

        /// <summary>
        /// Copies every edited value into the account. Fiscal status becomes null unless both a
        /// type and a status are selected. Otherwise its first entry pairs the status name with the
        /// type description, followed by one entry per fiscal data field found in the type's
        /// ExtendedDataFields. Fields not found there are skipped.
        /// </summary>
        private void ExecuteUpdateBillingInfoFields()
        {
            this.billingInfoField.Name = this.CompanyManager.CompanyName.Value;

            this.PopulateTaxVatForUpdateCompany();

            this.billingInfoField.BillingAddress.Country = this.SelectedCountry.Name;
            this.billingInfoField.BillingAddress.CountryIsoCode = this.SelectedCountry.IsoCodeThreeLetter;
            this.billingInfoField.BillingAddress.AddressLine1 = this.BillingAddressManager.BillingAddressLine1.Value;
            this.billingInfoField.BillingAddress.AddressLine2 = this.BillingAddressManager.BillingAddressLine2;
            this.billingInfoField.BillingAddress.AddressLine3 = this.BillingAddressManager.BillingAddressLine3;
            this.billingInfoField.BillingAddress.City = this.BillingAddressManager.City.Value;
            this.billingInfoField.BillingAddress.Country = this.SelectedCountry.Name;
            this.billingInfoField.BillingAddress.CountryIsoCode = this.SelectedCountry.IsoCodeThreeLetter;
            this.billingInfoField.BillingAddress.CountyStateProvince = this.StateManager.County?.StateName;
            // The county id is converted to a string with the invariant culture, so the digits do
            // not depend on the device locale. A null county gives null.
            this.billingInfoField.BillingAddress.CountyStateProvinceId = this.StateManager.County?.Id.ToString(CultureInfo.InvariantCulture);
            this.billingInfoField.BillingAddress.Postcode = this.BillingAddressManager.Postcode.Value;

            if (this.FiscalDataManager.SelectedFiscalStatusType is null || this.FiscalDataManager.FiscalStatus is null)
            {
                this.billingInfoField.FiscalStatus = null;
            }
            else
            {
                this.billingInfoField.FiscalStatus = new FiscalStatusInfo
                {
                    FiscalStatusTypeId = this.FiscalDataManager.SelectedFiscalStatusType.Id,
                    ExtendedData = [],
                };

                this.billingInfoField.FiscalStatus.ExtendedData.Add(new()
                {
                    Key = this.FiscalDataManager.FiscalStatus.Name,
                    Value = this.FiscalDataManager.SelectedFiscalStatusType.Description,
                });

                foreach (var field in this.FiscalDataManager.FiscalStatusData)
                {
                    var fields = this.FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields.Find(x => x.FieldName == field.FieldName);
                    if (fields is null)
                    {
                        continue;
                    }

                    this.billingInfoField.FiscalStatus.ExtendedData.Add(new()
                    {
                        Key = fields.FieldName,
                        Value = field.ValidatableValue.Value,
                    });
                }
            }

            // For e-invoicing, the fiscal status built above is replaced entirely.
            if (this.FiscalDataManager.IsEInvoicing)
            {
                this.ExecuteUpdateBillingInfoFieldsForFiscalDataEInvoicing();
            }

            // Phones are written last, after the address and fiscal data.
            this.ExecuteUpdateBillingInfoPhones();
        }

        /// <summary>
        /// Builds at most two entries, in order: the selected extended data option, then the first
        /// fiscal data field. No FiscalStatusTypeId is set on this status.
        /// </summary>
        private void ExecuteUpdateBillingInfoFieldsForFiscalDataEInvoicing()
        {
            var extendedData = new List<ExtendedData>();

            this.billingInfoField.FiscalStatus = new FiscalStatusInfo
            {
                ExtendedData = [],
            };

            if (this.FiscalDataManager.SelectedExtendedDataFieldOption is not null)
            {
                extendedData.Add(new()
                {
                    Key = this.FiscalDataManager.SelectedExtendedDataFieldOption.FieldName,
                    Value = this.FiscalDataManager.SelectedExtendedDataFieldOption.OptionValue,
                });
            }

            var firstField = this.FiscalDataManager.FiscalStatusData.FirstOrDefault();
            if (firstField is not null)
            {
                extendedData.Add(new()
                {
                    Key = firstField.FieldName,
                    Value = firstField.ValidatableValue.Value,
                });
            }

            this.billingInfoField.FiscalStatus.ExtendedData = extendedData;
        }

        /// <summary>
        /// For settings other than the two optional-with-VAT ones, an unchecked VAT registration
        /// clears the number. Otherwise the entered number is copied. When the account had no
        /// number and one is now entered, the opt-out flag is cleared first. For example, an empty
        /// stored number with an entered value sets IsOptedOut to false.
        /// </summary>
        private void PopulateTaxVatForUpdateCompany()
        {
            if (this.TaxManager.TaxNumberSetting is not TaxNumberSetting.OptionalAndValidatedWithVAT and not TaxNumberSetting.OptionalAndNotValidatedWithVAT && this.TaxManager.IsNotVatRegistered)
            {
                this.billingInfoField.TaxVat.Number = string.Empty;
            }
            else
            {
                if (string.IsNullOrEmpty(this.billingInfoField.TaxVat.Number) && !string.IsNullOrEmpty(this.TaxManager.TaxVatNumber.Value))
                {
                    this.billingInfoField.TaxVat.IsOptedOut = false;
                }

                this.billingInfoField.TaxVat.Number = this.TaxManager.TaxVatNumber.Value;
            }
        }

        private void ExecuteUpdateBillingInfoPhones()
        {
            this.billingInfoField.PrimaryPhoneNumber.CountryIsoCode = this.PhoneNumberManager.PhonePrimaryCountry.IsoCodeThreeLetter;
            // The stored number is the dial code, the Space constant and the entered digits
            // concatenated.
            this.billingInfoField.PrimaryPhoneNumber.TelephoneNumber = this.PhoneNumberManager.PhonePrimaryCountry.DialCode + TranslationConstants.Space + this.PhoneNumberManager.PhonePrimary.Value;

            // A blank secondary number removes the secondary phone from the account instead of
            // saving an empty one.
            if (string.IsNullOrWhiteSpace(this.PhoneNumberManager.PhoneSecondary.Value))
            {
                this.billingInfoField.SecondaryPhoneNumber = null;
            }
            else
            {
                this.billingInfoField.SecondaryPhoneNumber.CountryIsoCode = this.PhoneNumberManager.PhoneSecondaryCountry.IsoCodeThreeLetter;
                this.billingInfoField.SecondaryPhoneNumber.TelephoneNumber = this.PhoneNumberManager.PhoneSecondaryCountry.DialCode + TranslationConstants.Space + this.PhoneNumberManager.PhoneSecondary.Value;
            }
        }

        /// <summary>
        /// After validation, ExecuteFieldValueChanged gets a null sender and null args. Because
        /// args is not EventArgs.Empty, it takes the refresh branch rather than the tax validation
        /// branch.
        /// </summary>
        private async Task ExecuteValidatePrimaryPhoneNumberCommand(string phoneNumber)
        {
            await this.PhoneNumberManager.ValidatePhonePrimaryNumber(phoneNumber);

            this.ExecuteFieldValueChanged(null, null);
        }

        private async Task ExecuteValidateSecondaryPhoneNumberCommand(string phoneNumber)
        {
            await this.PhoneNumberManager.ValidatePhoneSecondaryNumber(phoneNumber);

            this.ExecuteFieldValueChanged(null, null);
        }

        /// <summary>
        /// A non-null validation result records the current value as that phone's initial value.
        /// The refresh runs whatever the result.
        /// </summary>
        private async Task ValidatePhoneNumber(Country country, Validatable<string> phoneNumber, bool isPrimary = true, CancellationToken cancellationToken = default)
        {
            var result = await this.PhoneNumberManager.ValidatePhoneNumber(phoneNumber.Value, country, phoneNumber, cancellationToken, null, false);

            if (result is not null)
            {
                if (isPrimary)
                {
                    this.PhoneNumberManager.InitialPhonePrimary = phoneNumber.Value;
                }
                else
                {
                    this.PhoneNumberManager.InitialPhoneSecondary = phoneNumber.Value;
                }
            }

            this.RefreshFiscalDataValidation();
        }

        /// <summary>
        /// After the picker closes, the fiscal status type warning is updated whether or not a type
        /// was chosen.
        /// </summary>
        private async Task ExecuteSelectFiscalStatusType()
        {
            var command = new Command<FiscalStatusType>(this.ExecuteSetSelectedFiscalStatusType);

            await this.FiscalDataPickerService.ExecuteSelectFiscalStatusType(
                this.FiscalDataManager,
                this.FiscalDataManager.FiscalStatus?.CountryIsoCode,
                command);

            this.FiscalDataManager.UpdateFiscalStatusTypeWarning(true);
        }

        /// <summary>
        /// async void because the picker calls it through a Command. The chosen type overrides the
        /// tax setting and the skip-validation flag, so the tax rules, tax data and server
        /// validation are re-run before the label and the fiscal fields are rebuilt for that type.
        /// </summary>
        private async void ExecuteSetSelectedFiscalStatusType(FiscalStatusType selectedFiscalStatusType)
        {
            this.FiscalDataManager.SelectedFiscalStatusType = selectedFiscalStatusType;

            this.TaxManager.TaxNumberSetting = selectedFiscalStatusType.TaxNumberSettingOverrideId;
            this.TaxManager.SkipTaxNumberValidation = selectedFiscalStatusType.SkipTaxNumberValidation;

            this.ValidateTaxVatNumberWithExistingRules();

            this.TaxManager.PopulateTaxVatNumberData(this.TaxManager.TaxNumberSetting, this.billingInfoField, false);

            await this.ExecuteValidateTaxVatNumberCommand();

            this.FiscalDataManager.SetSelectedFiscalStatusTypeLabel(TranslationConstants.BillingCountryIso, this.FiscalDataManager.FiscalStatus?.CountryIsoCode);

            this.FiscalDataManager.UpdateFiscalDataFields(
                selectedFiscalStatusType,
                this.TaxManager.TaxVatNumber,
                this.TaxManager.IsNotVatRegistered,
                this.ExecuteFieldValueChanged,
                this.billingInfoField);

            this.RefreshFiscalDataValidation();

            // Finally, the type is checked against the booking location and the selected billing
            // country.
            this.FiscalDataManager.ValidateFiscalStatusTypeForCountry(this.BookingLocationIsoCode, this.SelectedCountry, true, true);
        }

        /// <summary>
        /// Re-applies the optional-with-VAT rules to fiscal data using the current VAT number and
        /// registration flag, then re-raises Save's state on the main thread without waiting.
        /// </summary>
        private void RefreshFiscalDataValidation()
        {
            this.FiscalDataManager.SetIsOptionalWithVATForFiscalStatusData(this.TaxManager.TaxVatNumber, this.TaxManager.IsNotVatRegistered, null);
            DeviceExtensions.InvokeOnMainThreadAndForget(() => this.SaveCommand.RaiseCanExecuteChanged());
        }

        /// <summary>
        /// A null sender together with EventArgs.Empty is the signal to re-run server tax
        /// validation in the background and stop there. Any other combination refreshes fiscal
        /// validation.
        /// </summary>
        protected override void ExecuteFieldValueChanged(object sender, EventArgs args)
        {
            this.EnableFiscalValidation(sender);
            if (sender is null && args == EventArgs.Empty)
            {
                this.ExecuteValidateTaxVatNumberCommand().FireAndForgetSafeAsync();
                return;
            }

            this.RefreshFiscalDataValidation();
        }

        protected override void ExecuteNotMandatoryFieldValueChanged()
        {
            base.ExecuteNotMandatoryFieldValueChanged();

            this.RefreshFiscalDataValidation();
        }

        /// <summary>
        /// Toggling VAT registration re-validates the number, refreshes rules, and makes each
        /// fiscal data field required or optional again.
        /// </summary>
        private void ExecuteIsTaxVatRegisteredCheckboxCommand()
        {
            this.TaxManager.TaxVatNumber.Validate();
            this.RefreshFiscalDataValidation();

            this.FiscalDataManager.FiscalStatusData.ForEach(this.ValidateFieldIfMandatoryOrOptionalWithVAT);
        }

        /// <summary>
        /// Server tax validation uses the fiscal status country and its state id, not the selected
        /// billing country. Save is re-evaluated after it completes.
        /// </summary>
        private async Task ExecuteValidateTaxVatNumberCommand()
        {
            await this.TaxManager.ValidateTaxNumber(
                this.FiscalDataManager.FiscalStatus?.CountryIsoCode,
                this.TaxManager.TaxVatNumber.Value,
                this.StateManager.GetApiTaxVatValidationStateId(this.FiscalDataManager.FiscalStatus?.CountryIsoCode),
                this.FiscalDataManager.SelectedFiscalStatusType?.Id);

            this.SaveCommand.RaiseCanExecuteChanged();
        }

        private void ValidateTaxVatNumberWithExistingRules()
        {
            // Applies the local rules for the current tax setting, without a server call.
            this.TaxManager.ValidateTaxNumberWithExistingRules(this.TaxManager.TaxNumberSetting);

            this.RefreshFiscalDataValidation();
        }

        /// <summary>
        /// The picker service receives the change callback, the VAT state and the account, so it
        /// can rebuild fiscal fields after a choice.
        /// </summary>
        private async Task ExecuteSelectInvoicingOperator()
        {
            await this.FiscalDataPickerService.ExecuteSelectInvoicingOperator(
                this.FiscalDataManager,
                this.ExecuteFieldValueChanged,
                this.TaxManager.TaxVatNumber,
                this.TaxManager.IsNotVatRegistered,
                this.billingInfoField);
        }

        /// <summary>
        /// The selection list is passed to the picker service, which reports back through
        /// ExecuteSuggestOptionSelected.
        /// </summary>
        private async Task ExecuteSelectExtendedDataSuggestOption(List<ExtendedDataFieldOption> selection) =>
            await this.FiscalDataPickerService.ExecuteSelectExtendedDataSuggestOption(
                this.FiscalDataManager,
                selection,
                this.ExecuteSuggestOptionSelected);

        /// <summary>
        /// async void because it is a callback. It re-applies local tax rules, awaits server
        /// validation, updates the passport suggestion in the account, then refreshes validation.
        /// </summary>
        private async void ExecuteSuggestOptionSelected(bool passportIsSuggested)
        {
            this.ValidateTaxVatNumberWithExistingRules();

            await this.ExecuteValidateTaxVatNumberCommand();

            this.ExecuteIsPassportSuggestCheckedChanged(passportIsSuggested);

            this.RefreshFiscalDataValidation();
        }

        /// <summary>
        /// Only the first extended data entry is changed. It gets the selected suggest option's
        /// value when the passport is suggested and an empty string otherwise. The account is left
        /// unchanged when the fiscal status or its list is missing or empty.
        /// </summary>
        private void ExecuteIsPassportSuggestCheckedChanged(bool passportIsSuggested)
        {
            if (this.billingInfoField.FiscalStatus is not null &&
                !this.billingInfoField.FiscalStatus.ExtendedData.IsNullOrEmpty())
            {
                this.billingInfoField.FiscalStatus.ExtendedData.First().Value = passportIsSuggested ? this.FiscalDataManager.SelectedExtendedDataSuggestOption.OptionValue : string.Empty;
            }
        }

        /// <summary>
        /// A field is required when it is mandatory, or when it is optional with VAT and the
        /// company is VAT registered. For example, mandatory false, optional-with-VAT true and not
        /// registered leaves it optional. Required fields get a required rule and an asterisk on
        /// the label. Optional ones lose every required rule. Fields missing from the selected type
        /// are left untouched.
        /// </summary>
        private void ValidateFieldIfMandatoryOrOptionalWithVAT(ExtendedData field)
        {
            var fieldInfo = this.FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields.Find(x => x.FieldName == field.FieldName);
            if (fieldInfo is null)
            {
                return;
            }

            if (fieldInfo.IsMandatory == true || (fieldInfo.ExtendedDataIsOptionalWithVAT == true && !this.TaxManager.IsNotVatRegistered))
            {
                field.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = this.Translator[TranslationConstants.FieldIsRequired] });
                field.Key = this.FiscalDataManager.GetExtendedDataKey(fieldInfo.FieldName, TranslationConstants.Label) + TranslationConstants.Asterisk;
            }
            else
            {
                field.ValidatableValue.ValidationRules.RemoveAll(rule => rule is RequiredValidationRule<string>);
                field.Key = this.FiscalDataManager.GetExtendedDataKey(fieldInfo.FieldName, TranslationConstants.Label);
            }

            field.ValidatableValue.Validate();
        }

        /// <summary>
        /// The setter runs first, so phone, state, postcode and tax settings follow the new country
        /// before its states load behind the loader.
        /// </summary>
        private async Task SelectCountry(Country country)
        {
            this.SelectedCountry = country;

            this.ShowLoader(false);

            await this.StateManager.LoadStates(this.SelectedCountry);

            this.HideLoader(false);

            // Validate selected fiscal status type for the new country
            this.FiscalDataManager.ValidateFiscalStatusTypeForCountry(this.BookingLocationIsoCode, this.SelectedCountry, true, false);
        }

        /// <summary>
        /// Tears down the base first, then the company manager this class initialised.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            ((IManager)this.companyManagerField).Destroy();
        }
    }
}
