/*
 * Drives the page for requesting the return or amendment of a deposit balance to a bank account.
 * It reads the region and the deposit from navigation parameters, fetches a field configuration
 * for domestic or international banks, and turns each configured field into a validated input
 * item. Every edit re-checks the submit command, and once the mandatory bank fields are valid it
 * starts a debounced server lookup; the bank data that comes back either fills the remaining
 * fields or marks the entries invalid. Currency and bank code are chosen on a shared
 * single-selection picker page, fed through PickerParameters callbacks. Submitting flattens all
 * items into a dictionary for the retainer service and navigates back on success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DepositBalances;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using ICommand = System.Windows.Input.ICommand;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DepositBalances;

/// <summary>
/// Several parts share state here: the configuration loaders, item edit handlers, picker callbacks
/// and main-thread callbacks all read RetainerInputItems, the two cached configurations and
/// isBankDataPopulated. The order in which these are replaced therefore matters.
/// </summary>
public sealed class RequestDepositReturnPageViewModel : BaseViewModel
{
    private readonly IRetainersRemoteService retainersRemoteService;
    private readonly IStaticReferencesRemoteService staticReferencesRemoteService;
    private readonly IBrowser browser;
    private readonly ICompanyPickerService companyPickerService;
    private readonly ICountryManager countryManager;
    /// <summary>
    /// Delays the bank data lookup started from ValidateMandatoryFields; Destroy disposes it.
    /// </summary>
    private readonly IDebounceDispatcher debounceDispatcher;

    /// <summary>
    /// Filled lazily by GetCurrencies the first time the currency picker asks for items, and
    /// ordered by Id. It stays null if that request fails.
    /// </summary>
    private IEnumerable<Currency> currencies;

    /// <summary>
    /// Domestic is the starting mode, so the first configuration loaded in OnNavigatedToAsync is
    /// the domestic one. The two bank-selection handlers keep this flag and
    /// internationalBankSelected opposite.
    /// </summary>
    private bool domesticBankSelected = true;
    private bool internationalBankSelected;
    private bool isPartialReturn;
    private bool isNewRequest;
    private bool depositReturnRequestCreatedSuccess;
    /// <summary>
    /// Set once a lookup has filled bank fields. While it is true, ShouldNotValidateMandatoryFields
    /// blocks further lookups until a mandatory field, or the TJ field under IBAN support, is
    /// edited again.
    /// </summary>
    private bool isBankDataPopulated;

    private DepositBalanceLocation depositBalanceLocation;

    private Country selectedCountry;
    private Currency currency;
    private BankCodesSuggestion bankCode;
    private List<BankCodesSuggestion> bankCodeItems;
    /// <summary>
    /// Cached after its first successful fetch and reused on every later switch back to domestic,
    /// whatever ISO code is passed then.
    /// </summary>
    private RetainerConfiguration retainerConfigurationDomestic;
    /// <summary>
    /// Overwritten on each successful international fetch. A failed fetch keeps the previous value,
    /// which SetProcessedFieldRules then processes again.
    /// </summary>
    private RetainerConfiguration retainerConfigurationIntl;

    private List<RetainerInputItem> retainerInputItems;
    private List<RetainerInputItem> correspondentBankRetainerInputItems;

    /// <summary>
    /// Field name of the last item that received a bank code list; its spaces become underscores to
    /// build the picker title's resource key.
    /// </summary>
    private string bankCodesSuggestionSippName = string.Empty;
    /// <summary>
    /// Region received through navigation; it decides IsGBR and therefore the title and step texts.
    /// </summary>
    private string originalRegion;
    /// <summary>
    /// Country ISO code of the configuration most recently turned into input items; it is sent with
    /// the request.
    /// </summary>
    private string selectedRegion;


    public RequestDepositReturnPageViewModel(IBaseService baseService,
        IRetainersRemoteService retainersRemoteService,
        ICountryManager countryManager,
        IStaticReferencesRemoteService staticReferencesRemoteService,
        ICompanyPickerService companyPickerService,
        IBrowser browser,
        IDebounceDispatcher debounceDispatcher)
        : base(baseService)
    {
        this.retainersRemoteService = retainersRemoteService;
        this.staticReferencesRemoteService = staticReferencesRemoteService;
        this.countryManager = countryManager;
        this.companyPickerService = companyPickerService;
        this.browser = browser;
        this.debounceDispatcher = debounceDispatcher;
        // The country manager is bound to this view model here, before OnNavigatedToAsync awaits
        // LoadCountries on it.
        this.countryManager.Init(this);
        DepositReturnRequestCreatedSuccess = false;

        // Picker and submit commands take their can-execute state from IsBusy-based properties.
        // Submit also needs IsDataFilled, so it is re-evaluated through RaiseCanExecuteChanged
        // whenever items or the currency change.
        CountryPickerCommand = new CustomAsyncCommand(OnCountryPickerCommandExecute, () => this.CanExecuteCountryPickerCommand);
        CurrencyPickerCommand = new CustomAsyncCommand(OnCurrencyPickerCommandExecute, () => this.CanExecuteCurrencyPickerCommand);
        BankCodePickerCommand = new CustomAsyncCommand(OnBankCodePickerCommandExecute, () => this.CanExecuteBankCodePickerCommand);
        DomesticBankSelectedCommand = new CustomAsyncCommand(OnDomesticBankSelected);
        InternationalBankSelectedCommand = new CustomAsyncCommand(OnInternationalBankSelected);
        SubmitRequestCommand = new CustomAsyncCommand(CreateRetainerRequest, () => this.CanExecuteSubmitRequestCommand);
        OpenLinkCommand = new CustomAsyncCommand<string>(OpenLink);
    }

    #region Public Properties
    public Currency Currency
    {
        get => currency;
        set
        {
            // Submit is re-checked here because IsDataFilled requires a currency whenever an item
            // is a currency picker. SetProcessedFieldRules resets the currency to null on each
            // configuration load, which disables submit again.
            SetProperty(ref currency, value);
            SubmitRequestCommand.RaiseCanExecuteChanged();
        }
    }

    // flag for Domestic Bank account details 
    public bool DomesticBankSelected
    {
        get => domesticBankSelected;
        set => SetProperty(ref domesticBankSelected, value);
    }

    // flag for International Bank account details 
    public bool InternationalBankSelected
    {
        get => internationalBankSelected;
        set => SetProperty(ref internationalBankSelected, value);
    }

    public bool IsPartialReturn
    {
        get => isPartialReturn;
        set => SetProperty(ref isPartialReturn, value);
    }

    public bool IsNewRequest
    {
        get => isNewRequest;
        set => SetProperty(ref isNewRequest, value);
    }

    public List<RetainerInputItem> RetainerInputItems
    {
        get => retainerInputItems;
        set => SetProperty(ref retainerInputItems, value);
    }

    public List<RetainerInputItem> CorrespondentBankRetainerInputItems
    {
        get => correspondentBankRetainerInputItems;
        set => SetProperty(ref correspondentBankRetainerInputItems, value);
    }

    // details of deposit balance 
    public DepositBalanceLocation DepositBalanceLocation
    {
        get => depositBalanceLocation;
        set => SetProperty(ref depositBalanceLocation, value);
    }

    public bool DepositReturnRequestCreatedSuccess
    {
        get => depositReturnRequestCreatedSuccess;
        set => SetProperty(ref depositReturnRequestCreatedSuccess, value);
    }

    public Country SelectedCountry
    {
        get => selectedCountry;
        set => SetProperty(ref selectedCountry, value);
    }

    public BankCodesSuggestion BankCode
    {
        get => bankCode;
        set => SetProperty(ref bankCode, value);
    }

    public List<BankCodesSuggestion> BankCodeItems
    {
        get => bankCodeItems;
        set => SetProperty(ref bankCodeItems, value);
    }

    public bool CanExecuteCountryPickerCommand => !IsBusy;

    /// <summary>
    /// Evaluated on each read from originalRegion, which OnNavigatedToAsync sets.
    /// </summary>
    public bool IsGBR => RegionInfoHelper.IsGBRThreeLetterISORegionName(originalRegion);

    /// <summary>
    /// Each step text picks a GBR or an EU resource according to IsGBR.
    /// </summary>
    public string RORStepOneFullText => this.IsGBR
        ? this.Translator[nameof(AppResources.Step1)]
        : this.Translator[nameof(AppResources.Step1_EU)];

    public string RORStepOnePartialText => this.IsGBR
        ? this.Translator[nameof(AppResources.Step1_Partial)]
        : this.Translator[nameof(AppResources.Step1_Partial_EU)];

    public string RORStepThreeText => this.IsGBR
        ? this.Translator[nameof(AppResources.Step3)]
        : this.Translator[nameof(AppResources.Step3_EU)];

    /// <summary>
    /// Returns the configuration for the current mode. It is null until that mode's configuration
    /// has been fetched, and the validation chain reads it on every edit.
    /// </summary>
    public RetainerConfiguration RetainerConfiguration =>
        this.DomesticBankSelected ? this.retainerConfigurationDomestic : this.retainerConfigurationIntl;

    /// <summary>
    /// True when a lookup should be skipped: after bank data was filled, when the configuration
    /// turns validation off, or when it lists no non-empty mandatory field and does not support
    /// IBAN. Example: ShouldValidate true, MandatoryFields ["", null] and IsIbanSupported false
    /// give true. With IsIbanSupported true the result is false, because the IBAN field alone then
    /// drives the lookup.
    /// </summary>
    public bool ShouldNotValidateMandatoryFields
    {
        get
        {
            if (this.isBankDataPopulated || !this.RetainerConfiguration.ShouldValidate)
            {
                return true;
            }

            return this.RetainerConfiguration.MandatoryFields?.Any(f => !string.IsNullOrEmpty(f)) != true
                && !this.RetainerConfiguration.IsIbanSupported;
        }
    }

    #endregion

    #region Commands

    public IAsyncCommand CurrencyPickerCommand { get; private set; }

    public IAsyncCommand BankCodePickerCommand { get; private set; }

    public CustomAsyncCommand DomesticBankSelectedCommand { get; private set; }

    public CustomAsyncCommand InternationalBankSelectedCommand { get; private set; }

    public IAsyncCommand SubmitRequestCommand { get; private set; }

    public IAsyncCommand CountryPickerCommand { get; private set; }

    public IAsyncCommand<string> OpenLinkCommand { get; private set; }

    #endregion

    #region Base ViewModel Implementation

    public bool CanExecuteCurrencyPickerCommand => !this.IsBusy;

    public bool CanExecuteBankCodePickerCommand => !this.IsBusy;

    /// <summary>
    /// IsDataFilled is evaluated again on each can-execute query, so every change to items or
    /// currency must raise RaiseCanExecuteChanged.
    /// </summary>
    public bool CanExecuteSubmitRequestCommand => this.IsDataFilled() && !this.IsBusy;

    /// <summary>
    /// Runs when the page opens. It applies the navigation region and deposit location, then loads
    /// countries and the field configuration while the loader is shown.
    /// </summary>
    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        // The region is read first because SetTitle and the step texts depend on IsGBR.
        if (navigationParameters.TryGetValue<string>(nameof(StringExtensions.cE), out var originalRegion))
        {
            this.originalRegion = originalRegion;

            // The computed region properties have no backing field, so their change is raised by
            // hand for bindings that are already attached.
            this.OnPropertyChanged(nameof(this.IsGBR));
            this.OnPropertyChanged(nameof(this.RORStepOneFullText));
            this.OnPropertyChanged(nameof(this.RORStepOnePartialText));
            this.OnPropertyChanged(nameof(this.RORStepThreeText));
        }

        // Without a deposit location no configuration is loaded and RetainerInputItems stays null.
        // With one, a deposit that cannot be amended counts as a new request, and the
        // configuration comes from the deposit's country in the current (initially domestic) mode.
        if (navigationParameters.TryGetValue(nameof(DepositBalanceLocation), out DepositBalanceLocation depositBalanceLocation))
        {
            this.ShowLoader(false);
            this.DepositBalanceLocation = depositBalanceLocation;
            this.IsPartialReturn = depositBalanceLocation.IsPartial;
            this.IsNewRequest = !depositBalanceLocation.CanAmend;
            this.SetTitle(depositBalanceLocation);

            await this.countryManager.LoadCountries(cancellationToken);
            await this.LoadMandatoryFields(this.DepositBalanceLocation?.CountryIsoCode, cancellationToken);
            this.HideLoader();
        }

        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
    }


    /// <summary>
    /// Asks for confirmation only when leaving by back or tab selection, with some data entered
    /// (any valid item or a chosen currency) and no successful submission; the popup result then
    /// decides. In every other case the base rule applies.
    /// </summary>
    public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
    {
        if ((this.HasValidInput() || this.Currency != null) && this.DepositReturnRequestCreatedSuccess == false && navigationParameters.NavigationMode is NavigationMode.Back or NavigationMode.TabSelection)
        {
            var param = new NavigationParameters
            {
                { nameof(this.Title), this.Title }
            };

            var confirmation = await this.PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(param);

            return confirmation;
        }

        return await base.CanNavigateFromAsync(navigationParameters);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// True when at least one item currently passes its validation rules; CanNavigateFromAsync
    /// treats that as unsaved input.
    /// </summary>
    private bool HasValidInput()
    {
        return this.RetainerInputItems != null && this.RetainerInputItems.Exists(r => r.ValidatableValue.IsValid);
    }

    /// <summary>
    /// Return and Amend each pick a GBR or a non-GBR title, so IsGBR must already reflect the
    /// navigation region. Any other action uses one shared title.
    /// </summary>
    private void SetTitle(DepositBalanceLocation depositBalanceLocation)
    {
        if (depositBalanceLocation.DepositAction == DepositBalanceAction.Return)
        {
            this.Title = this.IsGBR
                ? this.Translator.Translate(nameof(AppResources.tK), null, LetterCase.UpperCase)
                : this.Translator.Translate(nameof(AppResources.tj), null, LetterCase.UpperCase);
        }
        else if (depositBalanceLocation.DepositAction == DepositBalanceAction.Amend)
        {
            this.Title = this.IsGBR
                ? this.Translator.Translate(nameof(AppResources.tL), null, LetterCase.UpperCase)
                : this.Translator.Translate(nameof(AppResources.tk), null, LetterCase.UpperCase);
        }
        else
        {
            this.Title = this.Translator.Translate(nameof(AppResources.tl), null, LetterCase.UpperCase);
        }
    }

    /// <summary>
    /// Submit readiness needs a non-empty item list, every non-currency item valid, and a chosen
    /// currency if any item is a currency picker. Example: item A valid, item B an invalid currency
    /// picker and Currency null gives false at the third check. Once a currency is picked the same
    /// items give true, because the currency item's own validity is ignored.
    /// </summary>
    private bool IsDataFilled()
    {
        if (this.RetainerInputItems.IsNullOrEmpty())
        {
            return false;
        }

        if (this.RetainerInputItems.Exists(r => !r.ValidatableValue.IsValid && !r.IsCurrencyPicker))
        {
            return false;
        }

        if (this.RetainerInputItems.Exists(r => r.IsCurrencyPicker) && this.Currency == null)
        {
            return false;
        }
            
        return true;
    }

    /// <summary>
    /// The country choice goes through the company picker service. Its selection callback loads the
    /// international configuration for the picked country.
    /// </summary>
    private async Task OnCountryPickerCommandExecute()
    {
        var command = new CustomAsyncCommand<Country>(this.OnCountryPickerItemSelected);

        await this.companyPickerService.SelectCountry(this.countryManager, this.SelectedCountry, command, false, true, false);
    }

    private async Task OnCurrencyPickerCommandExecute()
    {
        // The factory runs when the picker asks for items. Currencies are fetched on the first
        // call and reused after a successful fetch. They are always reported with status 200, even
        // when the fetch failed and the list is null.
        var itemsSourceFactory = new Func<Task<ResponseData<IEnumerable>>>(async () =>
        {
            if (this.currencies == null)
            {
                await this.GetCurrencies();
            }

            return new ResponseData<IEnumerable>(this.currencies, 200);
        });

        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = itemsSourceFactory,
            TitleSelector = obj => ((Currency)obj).Id,
            SelectedItems = new List<Currency> { this.Currency },
            DataSelectionConfirmed = new Command<Currency>(this.OnCurrencyPickerItemSelected),
        };

        var parameters = new NavigationParameters
        {
            { PageNavigationParameters.PickerNavigationParameters, pickerParameters },
            { nameof(Title), this.Translator[nameof(AppResources.Currency)] },
            { nameof(GenericPickerPageViewModel.HeaderMessage), this.Translator[nameof(AppResources.PickerRequired)] },
            { nameof(SingleSelectionPickerViewModel.HideCloseButton), true },
        };

        await this.NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
    }

    /// <summary>
    /// Does nothing if domestic is already selected. Otherwise it flips both flags before loading,
    /// because LoadMandatoryFields and RetainerConfiguration branch on DomesticBankSelected; the
    /// deposit's own country is used.
    /// </summary>
    private async Task OnDomesticBankSelected()
    {
        if (!this.DomesticBankSelected)
        {
            this.DomesticBankSelected = true;
            this.InternationalBankSelected = false;

            await this.LoadMandatoryFields(this.DepositBalanceLocation?.CountryIsoCode);
        }
    }

    /// <summary>
    /// Uses the country picked in the country picker. When none has been picked, the null ISO code
    /// leaves RetainerInputItems empty until a country is chosen.
    /// </summary>
    private async Task OnInternationalBankSelected()
    {
        if (!this.InternationalBankSelected)
        {
            this.InternationalBankSelected = true;
            this.DomesticBankSelected = false;

            await this.LoadMandatoryFields(this.SelectedCountry?.IsoCodeThreeLetter);
        }
    }

    /// <summary>
    /// Items come from BankCodeItems, which SetupAdditionalBankCodePickerParameters builds. The
    /// title resource key is Key_ plus the picker field name with spaces turned into underscores,
    /// so a field named "Bank Code" gives Key_Bank_Code.
    /// </summary>
    private async Task OnBankCodePickerCommandExecute()
    {
        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = new Func<Task<ResponseData<IEnumerable>>>(this.ProvideBankCodesData),
            TitleSelector = obj => ((BankCodesSuggestion)obj).Value,
            SelectedItems = new List<BankCodesSuggestion>() { this.BankCode },
            DataSelectionConfirmed = new Command<BankCodesSuggestion>(this.OnBankCodeItemSelected),
        };

        var parameters = new NavigationParameters
        {
            { PageNavigationParameters.PickerNavigationParameters, pickerParameters },
            { nameof(Title), this.Translator[nameof(AppResources.Key_) + this.bankCodesSuggestionSippName.Replace(' ', '_')] },
            { nameof(GenericPickerPageViewModel.HeaderMessage), this.Translator[nameof(AppResources.PickerRequired)] },
            { nameof(SingleSelectionPickerViewModel.HideCloseButton), true },
        };

        await this.NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
    }

    /// <summary>
    /// Builds the request body from both item lists and sends it while the loader is shown. Each
    /// key is the field name with the nameof(StringExtensions.az) text replaced by the
    /// nameof(StringExtensions.a) text, then camel-cased. Currency picker items send Currency.Id;
    /// all other items send their entered value.
    /// </summary>
    private async Task CreateRetainerRequest()
    {
        this.ShowLoader(true);

        var requestData = new Dictionary<string, object>();
        var inputItems = new List<RetainerInputItem>(this.RetainerInputItems.ToList());
        inputItems.AddRange(this.CorrespondentBankRetainerInputItems.ToList());

        // Dictionary.Add throws on a repeated key. Two items that produce the same key, or a field
        // key equal to one of the fixed entries added after the loop, therefore end the request
        // with an exception.
        foreach (var item in inputItems)
        {
            var key = item.FieldName.Replace(nameof(StringExtensions.az), nameof(StringExtensions.a)).ToCamelCase();

            if (item.IsCurrencyPicker)
            {
                // Currency is non-null here whenever submit was enabled, since IsDataFilled
                // demands it whenever a currency picker item exists.
                requestData.Add(key, this.Currency.Id);
            }
            else
            {
                requestData.Add(key, item.ValidatableValue.Value);
            }
        }

        // Fixed entries follow the field values: the partial flag, the new-request flag, the
        // deposit number, the configuration's region and the bank account type.
        requestData.Add(nameof(StringExtensions.aaA).ToCamelCase(), this.IsPartialReturn);
        requestData.Add(nameof(this.IsNewRequest).ToCamelCase(), this.IsNewRequest);
        requestData.Add(nameof(StringExtensions.cT).ToCamelCase(), this.DepositBalanceLocation.Number);
        requestData.Add(nameof(StringExtensions.SL).ToCamelCase(), this.selectedRegion);
        requestData.Add(nameof(StringExtensions.aaa).ToCamelCase(), AvailableBankAccountType.Retainer);

        var response = await this.retainersRemoteService.CreateRetainer(requestData);

        this.HideLoader();

        // The success flag is set before navigating back so that CanNavigateFromAsync lets the
        // page go without the leave confirmation. The deposit location is handed back to the
        // previous page.
        if (response.IsSuccessful)
        {
            this.DepositReturnRequestCreatedSuccess = true;

            var parameters = new NavigationParameters
            {
                { nameof(DepositBalanceLocation), this.DepositBalanceLocation }
            };

            await this.NavigationService.NavigateBackAsync(parameters);

            this.AnalyticsService.ReturnRetainerRequestSuccessTelemetry(this.DepositBalanceLocation.Number, this.DepositBalanceLocation.Name);
            this.ToastService.Success(string.Empty, this.Translator[nameof(AppResources.Jt)]);
        }
        else
        {
            this.ToastService.Error(string.Empty, this.Translator[nameof(AppResources.JU)]);
        }
    }

    /// <summary>
    /// Keeps currencies ordered by Id for the picker. On failure only an error toast is shown and
    /// the cache stays null, so the next time the picker asks for items the fetch runs again.
    /// </summary>
    private async Task GetCurrencies()
    {
        var response = await this.staticReferencesRemoteService.GetCurrencies();

        if (response.IsSuccessful)
        {
            this.currencies = response.Data.OrderBy(c => c.Id);
        }
        else
        {
            this.ToastService.Toast(string.Empty, this.Translator[nameof(AppResources.GetCurrenciesErr)], ToastType.Error);
        }
    }

    /// <summary>
    /// Empty or null links are ignored; any other link opens in the system browser.
    /// </summary>
    private async Task OpenLink(string href)
    {
        if (!string.IsNullOrEmpty(href))
        {
            await this.browser.OpenAsync(href);
        }
    }

    /// <summary>
    /// Loads the international configuration. An empty ISO code clears the main item list without
    /// sending a request. The request passes nameof(AppResources.aab) where the domestic load
    /// passes nameof(AppResources.aaB).
    /// </summary>
    private async Task GetRetainerConfigurationForLocation(string iso, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrEmpty(iso))
        {
            this.RetainerInputItems = new List<RetainerInputItem>();
            return;
        }

        var response = await this.retainersRemoteService.GetRetainerConfiguration(iso, nameof(AppResources.aab), null, cancellationToken);

        if (response.IsSuccessful)
        {
            this.retainerConfigurationIntl = response.Data;
        }

        this.SetProcessedFieldRules(this.retainerConfigurationIntl);
    }

    /// <summary>
    /// Turns a configuration into the two item lists. A null configuration, meaning nothing has
    /// been fetched yet, leaves the current items untouched. New lists are assigned and their
    /// change is raised again explicitly. The currency is then cleared, since the new lists may or
    /// may not contain a currency picker.
    /// </summary>
    private void SetProcessedFieldRules(RetainerConfiguration retainerConfiguration)
    {
        if (retainerConfiguration == null)
        {
            return;
        }
        this.selectedRegion = retainerConfiguration.CountryIsoCode;
        var retainerInputItems = this.GetRetainerItems(retainerConfiguration.FieldRules);
        var correspondentBankRetainerInputItems = this.GetRetainerItems(retainerConfiguration.CorrespondentBankFieldRules);

        this.RetainerInputItems = new List<RetainerInputItem>(retainerInputItems);
        this.CorrespondentBankRetainerInputItems = new List<RetainerInputItem>(correspondentBankRetainerInputItems);

        OnPropertyChanged(nameof(this.RetainerInputItems));
        OnPropertyChanged(nameof(this.CorrespondentBankRetainerInputItems));

        this.Currency = null;
    }

    /// <summary>
    /// Builds one input item per field rule, keyed and labelled by the rule's name. The result is
    /// empty for a null or empty dictionary.
    /// </summary>
    private List<RetainerInputItem> GetRetainerItems(Dictionary<string, Field> fieldRules)
    {
        var retainerInputs = new List<RetainerInputItem>();
        if (fieldRules != null && fieldRules.Any())
        {
            // Rules with a null value are dropped and the rest are ordered by SortOrder. For
            // example, {"B": SortOrder 2, "A": SortOrder 1, "C": null} yields item A, then item B.
            foreach (var item in fieldRules.Where(kvp => kvp.Value != null).OrderBy(kvp => kvp.Value?.SortOrder))
            {
                var retainerInputItem = new RetainerInputItem()
                {
                    FieldName = item.Key,
                    Key = this.Translator.Translate(nameof(AppResources.Key_) + item.Key.Replace(' ', '_')),
                    ValidatableValue = new Validatable<string>
                    {
                        Name = item.Key
                    },
                    TooltipText = this.GetTooltipText(item.Value),
                    TooltipUrl = !string.IsNullOrEmpty(item.Value.DescriptionLink) ? item.Value.DescriptionLink : string.Empty,
                    IsRequired = item.Value.Required
                };
                // Required fields get a required rule using the shared required-error text.
                if (item.Value.Required)
                {
                    retainerInputItem.ValidatableValue.AddRule(new RequiredValidationRule<string>
                    {
                        ValidationMessage = this.Translator[nameof(AppResources.IsRequiredError)]
                    });
                }

                // A field named nameof(AppResources.Iban) gets only the IBAN format rule, even if
                // the configuration also supplies a pattern. Other fields get a regex rule when a
                // pattern is given.
                if (retainerInputItem.FieldName == nameof(AppResources.Iban))
                {
                    retainerInputItem.ValidatableValue.AddRule(new IbanValidationRule
                    {
                        ValidationMessage = this.Translator[nameof(AppResources.IbanFormatError)]
                    });
                }
                else if (!string.IsNullOrWhiteSpace(item.Value.ValidationRegex))
                {
                    retainerInputItem.ValidatableValue.AddRule(new RegExValidationRule<string>(item.Value.ValidationRegex)
                    {
                        ValidationMessage = this.Translator[nameof(AppResources.IbanFormatError)]
                    });
                }

                // This subscription ties every edit to submit re-evaluation and the bank lookup.
                // Destroy removes it for the items that are current at that time.
                retainerInputItem.ValidatableValue.ValueChanged += ValidatableValueOnValueChanged;
                // Runs after the item is built, since it reads IsBankCodePicker and sets the
                // picker or free-input display flags.
                this.SetupAdditionalBankCodePickerParameters(item, retainerInputItem);

                retainerInputs.Add(retainerInputItem);
            }
        }

        return retainerInputs;
    }


    /// <summary>
    /// Returns empty text when the field has no description. Otherwise it returns the translated
    /// description. When a link is also given, three marker texts are swapped for one replacement,
    /// and a further marker is replaced by the link wrapped between two fixed texts.
    /// </summary>
    private string GetTooltipText(Field field)
    {
        var tooltip = string.Empty;

        if (!string.IsNullOrEmpty(field?.Description))
        {
            tooltip = this.Translator[nameof(AppResources.Key_) + field.Description];

            if (!string.IsNullOrEmpty(field.DescriptionLink) && tooltip != null)
            {
                tooltip = tooltip.Replace(nameof(StringExtensions.XC5), nameof(StringExtensions.XC8)).Replace(nameof(StringExtensions.Xc5), nameof(StringExtensions.XC8)).Replace(nameof(StringExtensions.Xg), nameof(StringExtensions.XC8));
                tooltip = tooltip.Replace(nameof(StringExtensions.XF1), nameof(StringExtensions.l) + field.DescriptionLink + nameof(StringExtensions.XC4));
            }
        }

        return tooltip;
    }

    /// <summary>
    /// Branches on the current mode, so callers must set DomesticBankSelected first, as the
    /// bank-selection handlers do.
    /// </summary>
    private async Task LoadMandatoryFields(string isoCode, CancellationToken cancellationToken = default)
    {
        if (this.DomesticBankSelected)
        {
            await this.LoadDomesticRetainerConfiguration(isoCode, cancellationToken);
        }
        else
        {
            await this.GetRetainerConfigurationForLocation(isoCode, cancellationToken);
        }
    }

    /// <summary>
    /// Fetches only while nothing is cached. An unsuccessful fetch leaves the cache null, so
    /// SetProcessedFieldRules returns without a change and the next domestic load tries again.
    /// </summary>
    private async Task LoadDomesticRetainerConfiguration(string isoCode, CancellationToken cancellationToken = default)
    {
        if (this.retainerConfigurationDomestic == null)
        {
            var response = await this.retainersRemoteService.GetRetainerConfiguration(isoCode, nameof(AppResources.aaB), null, cancellationToken);

            if (response.IsSuccessful)
            {
                this.retainerConfigurationDomestic = response.Data;
            }
        }

        this.SetProcessedFieldRules(this.retainerConfigurationDomestic);
    }

    /// <summary>
    /// Handles every item edit, expecting a Validatable&lt;string&gt; as sender. Editing a
    /// mandatory field, or the TJ field (compared case-insensitively) under IBAN support, clears
    /// isBankDataPopulated so a lookup can run for the new values. Validation then starts without
    /// being awaited.
    /// </summary>
    private void ValidatableValueOnValueChanged(object sender, EventArgs e)
    {
        var fieldName = (sender as Validatable<string>).Name;

        this.SubmitRequestCommand.RaiseCanExecuteChanged();

        if (this.RetainerConfiguration.MandatoryFields?.Contains(fieldName) == true
            || (fieldName.ToLowerInvariant() == nameof(StringExtensions.TJ).ToLowerInvariant() && this.RetainerConfiguration.IsIbanSupported))
        {
            this.isBankDataPopulated = false;
        }

        this.ValidateMandatoryFields().FireAndForgetSafeAsync();
    }

    /// <summary>
    /// Returns early when lookups are not wanted. If any mandatory or IBAN item is invalid, earlier
    /// auto-filled values are cleared instead of looking them up. Otherwise the lookup is handed to
    /// the debounce dispatcher with the value 1000, so rapid edits pass through it rather than each
    /// calling the service.
    /// </summary>
    private async Task ValidateMandatoryFields()
    {
        if (this.ShouldNotValidateMandatoryFields)
        {
            return;
        }

        if (this.RetainerInputItems.Exists(this.IsMandatoryFieldInvalid))
        {
            this.ClearPrepopulatedFields();
            return;
        }

        await this.debounceDispatcher.DebounceAsync(this.LookupCurrentBankData, 1000);
    }

    /// <summary>
    /// Reads RetainerConfiguration when the debounced call actually runs, so a mode switch made
    /// while waiting is reflected.
    /// </summary>
    private async Task LookupCurrentBankData()
    {
        await this.LookupBankData(this.RetainerConfiguration);
    }

    /// <summary>
    /// Sends the mandatory values, or only the IBAN, together with the configuration's country and
    /// the current mode. A valid answer with bank data fills the derived fields, and a successful
    /// but invalid answer marks the sent fields as wrong. A failed call changes nothing apart from
    /// the loader.
    /// </summary>
    private async Task LookupBankData(RetainerConfiguration retainerConfiguration)
    {
        this.ShowLoader(true);

        var fieldsList = this.GetFieldsToValidate(retainerConfiguration);
        var request = new ValidationRequest
        {
            Fields = fieldsList,
            CountryIsoCode = retainerConfiguration.CountryIsoCode,
            ValidationType = ValidationRequestPaymentType.Retainer,
            PaymentOrigin = this.DomesticBankSelected ? BankRulesPaymentOrigin.Domestic : BankRulesPaymentOrigin.International
        };

        var response = await this.ProcessRequest(() => this.retainersRemoteService.ValidateMandatoryFields(request), null, true, false);

        if (response.IsSuccessful && response.Data?.BankData != null && response.Data.IsValid == true)
        {
            this.CreateOrUpdatePropertyWithValue(response.Data.BankData, fieldsList);
        }
        else if (response.IsSuccessful && response.Data != null && response.Data.IsValid == false)
        {
            this.OnLookupAutoPopulateChanged(request.Fields);
        }

        this.HideLoader();
    }

    /// <summary>
    /// Used by ValidateMandatoryFields. An item counts when it is listed in MandatoryFields and
    /// invalid, or when IBAN is supported, the item is the TJ field (compared case-insensitively)
    /// and it is invalid.
    /// </summary>
    private bool IsMandatoryFieldInvalid(RetainerInputItem item)
    {
        // MandatoryFields may be null when IBAN is supported; it then matches no field.
        return (this.RetainerConfiguration.MandatoryFields?.Contains(item.FieldName) == true && !item.ValidatableValue.IsValid)
            || (this.RetainerConfiguration.IsIbanSupported
                && item.FieldName.ToLowerInvariant() == nameof(StringExtensions.TJ).ToLowerInvariant()
                && !item.ValidatableValue.IsValid);
    }

    /// <summary>
    /// The reset changes bound values, so it is queued to the main thread; the validation chain can
    /// reach this point from a fire-and-forget task.
    /// </summary>
    private void ClearPrepopulatedFields()
    {
        Device.BeginInvokeOnMainThread(this.ResetPrepopulatedFields);
    }

    /// <summary>
    /// Only items filled by a lookup are emptied and marked clean again, so values the user typed
    /// stay in place.
    /// </summary>
    private void ResetPrepopulatedFields()
    {
        foreach (var item in this.RetainerInputItems.Where(r => r.IsPrepopulated))
        {
            item.ValidatableValue.Value = string.Empty;
            item.IsPrepopulated = false;
            item.ValidatableValue.IsDirty = false;
        }
    }

    /// <summary>
    /// Takes the field rules named in MandatoryFields and copies the current entries into those
    /// Field objects. They belong to the configuration itself, so they keep the last values sent.
    /// Under IBAN support the list is replaced by one new field named by
    /// nameof(StringExtensions.TJ), carrying the matching item's value, or null if no item matches.
    /// </summary>
    private List<Field> GetFieldsToValidate(RetainerConfiguration retainerConfiguration)
    {
        var fields = retainerConfiguration.FieldRules
            .Where(kvp => retainerConfiguration.MandatoryFields?.Contains(kvp.Key) == true)
            .Select(kvp => kvp.Value)
            .ToList();

        if (!retainerConfiguration.IsIbanSupported)
        {
            foreach (var field in fields)
            {
                var retainerInputItem = this.RetainerInputItems.Find(r => r.FieldName == field.Name);

                if (retainerInputItem != null)
                {
                    field.Value = retainerInputItem.ValidatableValue.Value;
                }
            }
        }
        else
        {
            var ibanField = new Field
            {
                Name = nameof(StringExtensions.TJ),
                Value = this.RetainerInputItems.Find(r => r.FieldName.ToLowerInvariant() == nameof(StringExtensions.TJ).ToLowerInvariant())?.ValidatableValue.Value
            };

            fields = new List<Field> { ibanField };
        }

        return fields;
    }

    /// <summary>
    /// Runs on the main thread and first marks bank data as populated, which holds off further
    /// lookups. Target items are found by normalising each field name (the az text replaced by the
    /// a text, then lower-cased) and comparing it with four fixed names. Submit is re-evaluated
    /// only if a value was written.
    /// </summary>
    private void CreateOrUpdatePropertyWithValue(BankData bankData, List<Field> fieldsList)
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(() =>
        {
            this.isBankDataPopulated = true;

            var bankBranchCodeField = this.RetainerInputItems.Find(i => i.FieldName.Replace(nameof(StringExtensions.az), nameof(StringExtensions.a)).ToLowerInvariant() == nameof(StringExtensions.aAd).ToLowerInvariant());
            var bankNameField = this.RetainerInputItems.Find(i => i.FieldName.Replace(nameof(StringExtensions.az), nameof(StringExtensions.a)).ToLowerInvariant() == nameof(StringExtensions.aAE).ToLowerInvariant());
            var swiftCodeField = this.RetainerInputItems.Find(i => i.FieldName.Replace(nameof(StringExtensions.az), nameof(StringExtensions.a)).ToLowerInvariant() == nameof(StringExtensions.aAe).ToLowerInvariant());
            var bankAddressField = this.RetainerInputItems.Find(i => i.FieldName.Replace(nameof(StringExtensions.az), nameof(StringExtensions.a)).ToLowerInvariant() == nameof(StringExtensions.aAy).ToLowerInvariant());

            if (CreateOrUpdateFieldWithNewValueProperty(bankData, bankBranchCodeField, bankNameField, swiftCodeField, bankAddressField, fieldsList))
            {
                this.SubmitRequestCommand.RaiseCanExecuteChanged();
            }
        });
    }

    /// <summary>
    /// Each of the four values is written only when the service returned it, the target item
    /// exists, and no sent field's Name equals that item's FieldName, so values entered for the
    /// lookup are left alone. Example: under IBAN support the list holds only the TJ field, so a
    /// returned bank name fills the bank name item and sets IsPrepopulated.
    /// </summary>
    private bool CreateOrUpdateFieldWithNewValueProperty(BankData bankData, RetainerInputItem bankBranchCodeField, RetainerInputItem bankNameField, RetainerInputItem swiftCodeField, RetainerInputItem bankAddressField, List<Field> fieldsList)
    {
        var isUpdated = false;

        if (!string.IsNullOrEmpty(bankData.BankBranchCode) && bankBranchCodeField != null && !fieldsList.Exists(f => f.Name == bankBranchCodeField.FieldName))
        {
            bankBranchCodeField.ValidatableValue.Value = bankData.BankBranchCode;
            bankBranchCodeField.IsPrepopulated = true;
            isUpdated = true;
        }

        if (!string.IsNullOrEmpty(bankData.BankName) && bankNameField != null && !fieldsList.Exists(f => f.Name == bankNameField.FieldName))
        {
            bankNameField.ValidatableValue.Value = bankData.BankName;
            bankNameField.IsPrepopulated = true;
            isUpdated = true;
        }

        if (!string.IsNullOrEmpty(bankData.SwiftCode) && swiftCodeField != null && !fieldsList.Exists(f => f.Name == swiftCodeField.FieldName))
        {
            swiftCodeField.ValidatableValue.Value = bankData.SwiftCode;
            swiftCodeField.IsPrepopulated = true;
            isUpdated = true;
        }

        // The address is used only if its formatted string is non-empty.
        if (bankData.BankAddress != null && bankAddressField != null && !fieldsList.Exists(f => f.Name == bankAddressField.FieldName))
        {
            var bankAddress = bankData.BankAddress.ToFullAddressString(null);
            if (!string.IsNullOrEmpty(bankAddress))
            {
                bankAddressField.ValidatableValue.Value = bankAddress;
                bankAddressField.IsPrepopulated = true;
                isUpdated = true;
            }
        }

        return isUpdated;
    }

    /// <summary>
    /// Marking runs on the main thread because it changes bound validation state.
    /// </summary>
    private void OnLookupAutoPopulateChanged(IEnumerable<Field> fields)
    {
        DeviceExtensions.InvokeOnMainThreadAndForget(() => this.SetLookupAutoPopulateValidatableValues(fields));
    }

    /// <summary>
    /// Marks the item of each sent field as dirty and invalid with the banking error text, then
    /// clears values auto-filled by an earlier lookup. An item is skipped only when it is both a
    /// bank code picker and a currency picker and shows no typed bank code.
    /// </summary>
    private void SetLookupAutoPopulateValidatableValues(IEnumerable<Field> fields)
    {
        foreach (var field in fields)
        {
            var retainerInputItem = RetainerInputItems.Find(r => r.FieldName == field.Name);

            if (retainerInputItem == null)
            {
                continue;
            }

            if (!retainerInputItem.IsBankCodePicker || !retainerInputItem.IsCurrencyPicker || retainerInputItem.ShowInputBankCode)
            {
                retainerInputItem.ValidatableValue.Errors = new List<string> { this.Translator[nameof(AppResources.InvalidBankingValidationMessage)] };
                retainerInputItem.ValidatableValue.IsDirty = true;
                retainerInputItem.ValidatableValue.IsValid = false;
            }
        }

        this.ResetPrepopulatedFields();
    }

    /// <summary>
    /// Stores the picked country and loads the international configuration for its three-letter
    /// code straight away.
    /// </summary>
    private async Task OnCountryPickerItemSelected(Country country)
    {
        this.SelectedCountry = country;

        await this.GetRetainerConfigurationForLocation(this.SelectedCountry?.IsoCodeThreeLetter);
    }

    private void OnCurrencyPickerItemSelected(Currency currency)
    {
        this.Currency = currency;
    }

    /// <summary>
    /// Returns the current BankCodeItems with status 200 without sending any request.
    /// </summary>
    private Task<ResponseData<IEnumerable>> ProvideBankCodesData()
    {
        return Task.FromResult(new ResponseData<IEnumerable>(this.BankCodeItems, 200));
    }

    /// <summary>
    /// Only bank code picker items are changed. When the rule lists allowed values, they become
    /// BankCodeItems and the picker is shown; the value whose Id equals nameof(AppResources.XCB)
    /// has its description translated, the others are shown as received. Otherwise the item falls
    /// back to free text input. BankCodeItems keeps only the last such field's values.
    /// </summary>
    private void SetupAdditionalBankCodePickerParameters(KeyValuePair<string, Field> item, RetainerInputItem retainerInputItem)
    {
        if (!retainerInputItem.IsBankCodePicker)
        {
            return;
        }

        if (item.Value.Values?.Any() == true)
        {
            this.BankCodeItems = item.Value.Values.Select(value => new BankCodesSuggestion
            {
                Key = value.Id,
                Value = value.Id != nameof(AppResources.XCB) ? value.TranslatedDescription : this.Translator[value.TranslatedDescription],
            }).ToList();
            retainerInputItem.ShowBankCodePicker = true;
            this.bankCodesSuggestionSippName = retainerInputItem.FieldName;
        }
        else
        {
            retainerInputItem.ShowInputBankCode = true;
            retainerInputItem.ShowBankCodePicker = false;
        }
    }

    private void OnBankCodeItemSelected(BankCodesSuggestion bankCodesSuggestion)
    {
        this.SelectedBankCodesSuggestion(bankCodesSuggestion);
    }

    /// <summary>
    /// Public entry point for a bank code choice; it accepts any object. A non-suggestion clears
    /// BankCode, hides free input and writes the nameof(StringExtensions.XC1) text into the bank
    /// code item. A suggestion whose key equals nameof(AppResources.XCB), ignoring case, switches
    /// the item to free input and empties it. Any other key becomes the item's value and hides free
    /// input. In every case submit readiness and validation are checked again afterwards.
    /// </summary>
    public void SelectedBankCodesSuggestion(object suggestion)
    {
        if (suggestion is BankCodesSuggestion bankCodesSuggestionValue)
        {
            this.BankCode = bankCodesSuggestionValue;
        }
        else
        {
            this.BankCode = null;
            this.PrepareItensForUpdateBankCode();

            var bankCodeField = this.RetainerInputItems.Find(i => i.IsBankCodePicker);
            if (bankCodeField != null)
            {
                bankCodeField.ValidatableValue.Value = nameof(StringExtensions.XC1);
            }
        }

        if (this.BankCode != null)
        {
            if (this.BankCode.Key.Equals(nameof(AppResources.XCB), StringComparison.OrdinalIgnoreCase))
            {
                this.PrepareItensForInputBankCode();
            }
            else
            {
                var bankCodeField = this.RetainerInputItems.Find(i => i.IsBankCodePicker);
                if (bankCodeField != null)
                {
                    bankCodeField.ValidatableValue.Value = this.BankCode.Key;
                }

                this.ValidateMandatoryFields().FireAndForgetSafeAsync();

                this.PrepareItensForUpdateBankCode();
            }
        }

        this.SubmitRequestCommand.RaiseCanExecuteChanged();
        this.ValidateMandatoryFields().FireAndForgetSafeAsync();
    }

    /// <summary>
    /// Shows the free-text input for the bank code item and empties its value so the user can type
    /// one.
    /// </summary>
    private void PrepareItensForInputBankCode()
    {
        var item = this.RetainerInputItems.Find(i => i.IsBankCodePicker);

        if (item != null)
        {
            item.ShowInputBankCode = true;
            item.ValidatableValue.Value = string.Empty;

        }
    }

    private void PrepareItensForUpdateBankCode()
    {
        if (this.RetainerInputItems != null && this.RetainerInputItems.Any())
        {
            var item = this.RetainerInputItems.Find(i => i.IsBankCodePicker);

            if (item != null)
            {
                item.ShowInputBankCode = false;
            }
        }
    }

    /// <summary>
    /// Detaches the edit handler from the current items so they no longer call into this view
    /// model, disposes the debounce dispatcher, then runs the base cleanup.
    /// </summary>
    public override void Destroy()
    {
        if (this.RetainerInputItems != null)
        {
            foreach (var item in this.RetainerInputItems)
            {
                item.ValidatableValue.ValueChanged -= ValidatableValueOnValueChanged;
            }
        }
       
        this.debounceDispatcher.DisposeDebounce();
        base.Destroy();
    }

    #endregion

    /// <summary>
    /// Names of hidden strings (see aba.cpo) that this class passes through nameof: blank
    /// placeholders, nothing decoded.
    /// </summary>
    private static class StringExtensions
    {
        public const string SL = "", TJ = "", XC1 = "", XC4 = "", XC5 = "", XC8 = "", XF1 = "", Xc5 = "", Xg = "", a = "", aAE = "", aAd = "", aAe = "", aAy = "", aaA = "", aaa = "", az = "", cE = "", cT = "", l = "";
    }
}
