/*
 * Lets the user add a billing address and an optional phone number to an existing payment card,
 * then submits them for that card. The address is either typed in or taken from the account's
 * company address. Navigation first supplies the card and the button caption, which prefill the
 * name, address fields and phone. The page then loads the country list and account details, picks
 * billing and phone countries, loads that country's states and snapshots the starting values.
 * Every relevant edit re-evaluates the update command, and the same snapshot decides whether
 * leaving by back or tab switch asks for confirmation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.Components;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

public class AddMissingCardBillingAddressPageViewModel : BaseViewModel
{
    private readonly IPaymentRemoteService _paymentRemoteService;
    private readonly ICountriesRemoteService _countriesRemoteService;
    private readonly IPhoneNumbersRemoteService _phoneNumbersRemoteService;
    private readonly IContactRemoteService _contactRemoteService;
    private readonly IProfileRemoteService _profileRemoteService;
    private readonly IAccountRemoteService _accountRemoteService;
    /// <summary>
    /// Stays null until a countries request succeeds with data. A failed request leaves any earlier
    /// list in place and sets _hasCountriesRequestFail instead.
    /// </summary>
    private IList<Country> _countries;
    private bool _hasCountriesRequestFail;
    private Country _selectedCountry;
    private Country _phoneCountry;
    private IList<State> _states;
    private Validatable<string> _phone;
    private PaymentItemViewModel _card;
    private string _nameOnCard;
    /// <summary>
    /// True only while the leave-confirmation popup is open. During that time CanNavigateFromAsync
    /// refuses every navigation.
    /// </summary>
    private bool _canLeaveCurrentView;
    /// <summary>
    /// Set only around the back navigation that follows a successful update, so that navigation
    /// skips the leave confirmation.
    /// </summary>
    private bool _ignoreLeaveConfirmation;
    private bool _isNameOnCardProvided;
    private bool _expiryDateIsProvided;
    private bool _useCompanyAddress;
    /// <summary>
    /// These committed values are captured once initialization finishes, so HasAnyValueChanged
    /// treats only later edits as changes.
    /// </summary>
    private Country _committedSelectedCountry;
    private Country _committedPhoneCountry;
    private string _committedPhone;
    private bool _isPhoneNumberUpdating;
    private Address _companyAddress;
    private string _updateButtonText;

    /// <summary>
    /// Each picker command refuses to run while IsBusy is true, and the phone validation command
    /// refuses null or empty text.
    /// </summary>
    public AddMissingCardBillingAddressPageViewModel
    (
        IPaymentRemoteService paymentRemoteService,
        ICountriesRemoteService countriesRemoteService,
        IPhoneNumbersRemoteService phoneNumbersRemoteService,
        IContactRemoteService contactRemoteService,
        IProfileRemoteService profileRemoteService,
        IAccountRemoteService accountRemoteService,
        IBaseService baseService) : base(baseService)
    {
        _paymentRemoteService = paymentRemoteService;
        _countriesRemoteService = countriesRemoteService;
        _phoneNumbersRemoteService = phoneNumbersRemoteService;
        _contactRemoteService = contactRemoteService;
        _profileRemoteService = profileRemoteService;
        _accountRemoteService = accountRemoteService;
        Phone = new Validatable<string>();

        CountryPickerCommand = new CustomAsyncCommand(CountryPicker, () => CanExecuteCountryPickerCommand);
        PhoneCountryPickerCommand = new CustomAsyncCommand(PhoneCountryPicker, () => CanExecuteCountryPickerCommand);
        SelectStateCommand = new CustomAsyncCommand(StatePicker, () => CanExecuteCountryPickerCommand);
        LoadStatesCommand = new CustomAsyncCommand(LoadStates);
        UpdateCommand = new CustomAsyncCommand(UpdateCreditCard, () => CanExecuteUpdateCommand);
        ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumber, value => CanExecuteValidatePhoneNumberCommand(value?.ToString()));

        // The property initializer has already created NewAddressComponent before this body runs,
        // so it can receive UpdateCommand here.
        NewAddressComponent.InitializeNewAddressFields(UpdateCommand);

        // Edits to the first address line, city and postcode re-evaluate the update command; all
        // three are required by the new-address check.
        NewAddressComponent.City.ValueChanged += OnFieldOnValueChanged;
        NewAddressComponent.BillingAddressLine1.ValueChanged += OnFieldOnValueChanged;
        NewAddressComponent.Postcode.ValueChanged += OnFieldOnValueChanged;

        // Assigning through the setter rather than the field also raises RaiseCanExecuteChanged,
        // so the button starts in a computed state.
        UseCompanyAddress = false;
    }

    public NewAddressComponentHelper NewAddressComponent { get; set; } = new NewAddressComponentHelper();

    public IAsyncCommand CountryPickerCommand { get; }
    public IAsyncCommand PhoneCountryPickerCommand { get; }
    public IAsyncCommand SelectStateCommand { get; }
    public IAsyncCommand LoadStatesCommand { get; }
    public IAsyncCommand UpdateCommand { get; }
    public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }
    public bool CanExecuteCountryPickerCommand => !IsBusy;
    /// <summary>
    /// True once a country list exists or the countries request has failed.
    /// </summary>
    public bool CanChangeCountry => _countries != null || _hasCountriesRequestFail;
    /// <summary>
    /// A null state list counts as empty and hides the picker.
    /// </summary>
    public bool IsStatePickerVisible => _states?.Any() == true;
    public bool CanExecuteUpdateCommand => IsUpdateButtonEnabled();
    public bool CanExecuteValidatePhoneNumberCommand(string value) => !string.IsNullOrEmpty(value);

    public string UpdateButtonText
    {
        get => _updateButtonText;
        set => SetProperty(ref _updateButtonText, value);
    }

    /// <summary>    
    /// Holds the country which the user has selected from the country picker.
    /// </summary>
    public Country SelectedCountry
    {
        get => _selectedCountry;
        set
        {
            // when the value of the country being selected is the same as the country for the bound phone number, then also update the country
            if (PhoneCountry != null && PhoneCountry == _selectedCountry)
            {
                PhoneCountry = value;
            }

            // if the selected country is changing and a phone value exists then validate the phone number.
            if (value != _selectedCountry && string.IsNullOrEmpty(Phone?.Value) == false && PhoneCountry != null)
            {
                // Validation is started through the command without awaiting it. If PhoneCountry
                // was just moved along with the billing country, the number is checked against the
                // new country.
                ValidatePhoneNumberCommand.Execute(Phone.Value);
            }

            // The phone sync and validation above must run before the field changes, because they
            // compare against the old country still held in _selectedCountry.
            SetProperty(ref _selectedCountry, value);
            OnPropertyChanged(nameof(IsStatePickerVisible));

            // Validate the current selected state do not belong to the Selected country
            if (NewAddressComponent.County?.CountryIsoCodeThreeLetter != _selectedCountry?.IsoCodeThreeLetter)
            {
                NewAddressComponent.County = null;
                OnPropertyChanged(nameof(NewAddressComponent));
            }

            // A country change affects both the mandatory-state rule and the change check, so the
            // button is re-evaluated.
            UpdateCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>    
    /// Holds the country code selected from the phone number country code picker
    /// </summary>
    public Country PhoneCountry
    {
        get => _phoneCountry;
        set => SetProperty(ref _phoneCountry, value);
    }
    
    public string NameOnCard
    {
        get => _nameOnCard;
        set => SetProperty(ref _nameOnCard, value);
    }

    public bool IsNameOnCardProvided
    {
        get => _isNameOnCardProvided;
        set => SetProperty(ref _isNameOnCardProvided, value);
    }

    public bool ExpiryDateIsProvided
    {
        get => _expiryDateIsProvided;
        set => SetProperty(ref _expiryDateIsProvided, value);
    }

    public bool UseCompanyAddress
    {
        get => _useCompanyAddress;
        set
        {
            SetProperty(ref _useCompanyAddress, value);
            UpdateCommand.RaiseCanExecuteChanged();
        }
    }

    public Address CompanyAddress
    {
        get => _companyAddress;
        set => SetProperty(ref _companyAddress, value);
    }
    
    public Validatable<string> Phone
    {
        get => _phone;
        set => SetProperty(ref _phone, value);
    }

    public bool IsPhoneNumberUpdating
    {
        get => _isPhoneNumberUpdating;
        set => SetProperty(ref _isPhoneNumberUpdating, value);
    }

    public PaymentItemViewModel Card
    {
        get => _card;
        set => SetProperty(ref _card, value);
    }

    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
        await base.InitializeAwareAsync(navigationParameters);

        // On back navigation the page keeps its current state instead of reloading the card and
        // overwriting edits.
        if (navigationParameters.NavigationMode == NavigationMode.Back)
        {
            return;
        }

        ShowLoader();

        // Both values go straight into the fields, bypassing the setters, so the change
        // notifications are raised by hand below. _card is then used without a null check, so a
        // card must be passed under ObjectInstanceKey.
        navigationParameters.TryGetValue(NavigationParametersKeys.ObjectInstanceKey, out _card);
        navigationParameters.TryGetValue(NavigationParametersKeys.BankCardOperationType, out _updateButtonText);

        _isNameOnCardProvided = !string.IsNullOrEmpty(_card.CardHolderName);
        _expiryDateIsProvided = _card.ExpiredDate != null;
        OnPropertyChanged(nameof(UpdateButtonText));
        OnPropertyChanged(nameof(IsNameOnCardProvided));
        OnPropertyChanged(nameof(ExpiryDateIsProvided));
        OnPropertyChanged(nameof(Card));
        // Reads Card, so it must run after _card is assigned.
        SetUpProfileData();
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

        if (navigationParameters.NavigationMode == NavigationMode.Back)
        {
            HideLoader(false);
            return;
        }

        // Fetches the country list and the account's company address. LoadCompanyDetails tolerates
        // _countries still being null.
        await ProcessRequests(new Func<Task<ResponseData>>[] { InitializeCountriesDataAsync, LoadCompanyDetails }, null, false, true, false, null);

        // Runs on the main thread because it sets bound properties, and it may issue further
        // requests for contact, profile and states.
        await Device.InvokeOnMainThreadAsync(InitializeSelectedValues);

        HideLoader(false);
    }

    public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
    {
        // While the popup below is showing, every navigation away is refused. The page therefore
        // cannot be left a second time before the answer arrives.
        if (_canLeaveCurrentView)
        {
            return false;
        }

        if (_ignoreLeaveConfirmation)
        {
            return true;
        }

        var isLeaving = navigationParameters?.NavigationMode == NavigationMode.Back
                        || navigationParameters?.NavigationMode == NavigationMode.TabSelection;

        // Only back and tab switching count as leaving; any other navigation follows the base
        // rule.
        if (isLeaving == false)
        {
            return await base.CanNavigateFromAsync(navigationParameters);
        }

        // When nothing differs from the committed snapshot there is nothing to lose, so the page
        // is left without asking.
        if (HasAnyValueChanged() == false)
        {
            return true;
        }

        var popupParameters = new NavigationParameters
        {
            { NavigationParametersKeys.ContentTitleKey, Translator[TextResource.Pantheon_LeaveConfirmation_Title] }
        };

        _canLeaveCurrentView = true;
        // The popup's boolean result decides whether navigation proceeds.
        var canLeave = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupParameters);
        _canLeaveCurrentView = false;

        return canLeave;
    }

    private async Task<ResponseData> LoadCompanyDetails()
    {
        var response = await ProcessRequest(GetMyAccount, null, true);

        if (response.IsSuccessful)
        {
            CompanyAddress = response.Data.BillingAddress;
            // The address keeps its own ISO code, but its Country name is replaced with the
            // matching loaded country's name. It becomes null when the list is absent or has no
            // match.
            CompanyAddress.Country = _countries?.FirstOrDefault(CheckForBillingCountry)?.Name;
        }

        return response;
    }

    private async Task<ResponseData> InitializeCountriesDataAsync()
    {
        var response = await _countriesRemoteService.GetCountries();

        if (response.IsSuccessful)
        {
            _hasCountriesRequestFail = false;
            // A successful response without data clears the failure flag but leaves _countries
            // null.
            _countries = response.Data?.ToList();
        }
        else
        {
            _hasCountriesRequestFail = true;
        }

        // Raised on the main thread because it notifies bound views.
        await Device.InvokeOnMainThreadAsync(CountriesListChanged);

        return response;
    }

    private async Task InitializeSelectedValues()
    {
        await InitializeCountryAndPhoneCountry();

        // States are only loaded when a billing country was chosen, and the stored state is
        // restored from them.
        if (SelectedCountry != null)
        {
            await LoadStates();
            SetUpInitialState();
        }

        // The snapshot is taken last, so defaults chosen above, such as a fallback country, are
        // not counted as user changes.
        SetUpData();
    }

    private void SetUpData()
    {
        NewAddressComponent.SetupInitialData();
        _committedPhoneCountry = PhoneCountry;
        _committedSelectedCountry = SelectedCountry;
        _committedPhone = Phone.Value;
    }

    /// <summary>
    /// Country and state are resolved later, once the country list is loaded; this step fills only
    /// the name, address lines, city, postcode and phone.
    /// </summary>
    private void SetUpProfileData()
    {
        NameOnCard = Card.CardHolderName;
        if (Card.BillingAddressInfo?.BillingAddress == null) { return; }

        NewAddressComponent.SetUpAllNewAddressFields(
            Card.BillingAddressInfo.BillingAddress.AddressLine1,
            Card.BillingAddressInfo.BillingAddress.AddressLine2,
            Card.BillingAddressInfo.BillingAddress.AddressLine3,
            Card.BillingAddressInfo.BillingAddress.City,
            Card.BillingAddressInfo.BillingAddress.Postcode);

        Phone.Value = Card.BillingAddressInfo.PhoneNumber?.TelephoneNumber;
    }

    private async Task InitializeCountryAndPhoneCountry()
    {
        // Without a country list both countries stay null, so the update check for a typed address
        // fails on the missing country.
        if (_hasCountriesRequestFail)
        {
            return;
        }

        // PhoneCountry is set first. Setting SelectedCountry next then validates a stored phone
        // number against the card's phone country.
        PhoneCountry = _countries.FirstOrDefault(CheckForPhoneNumberCountry);
        SelectedCountry = _countries.FirstOrDefault(CheckForBillingAddressCountry);
        // If either country cannot be matched from the card, defaults fill the gap. A phone
        // country that did match is restored afterwards, because the defaults overwrite it. For
        // example, a card with a phone country but no billing address takes its billing country
        // from contact, profile or the first list entry while keeping its own phone country.
        if (PhoneCountry == null || SelectedCountry == null)
        {
            var cardPhoneCountry = PhoneCountry;
            await InitializeDefaultCountries();
            if (cardPhoneCountry != null)
            {
                PhoneCountry = cardPhoneCountry;
            }
        }
    }

    private async Task InitializeDefaultCountries()
    {
        // Reaching here with a billing country already matched means only the phone country was
        // missing, so it mirrors the billing country.
        if (_selectedCountry != null)
        {
            await Device.InvokeOnMainThreadAsync(SetPhoneCountryFromSelectedCountry);
            return;
        }

        // Sources are tried in order: the contact address (only with the Contacts permission),
        // then the profile, then the first listed country. Each later source runs only while no
        // country has been chosen.
        if (UserContext.HasPermission(Permissions.Contacts))
        {
            await ProcessRequest(GetMyContactData, null, true, false);
        }

        if (SelectedCountry == null)
        {
            await ProcessRequest(GetMyProfileData, null, true, false);
        }

        if (SelectedCountry == null)
        {
            await Device.InvokeOnMainThreadAsync(SetFirstCountry);
        }
    }

    private void SetPhoneCountryFromSelectedCountry()
    {
        PhoneCountry = _selectedCountry;
    }

    private void SetFirstCountry()
    {
        // With an empty list both countries end up null.
        SelectedCountry = _countries.FirstOrDefault();
        PhoneCountry = SelectedCountry;
    }

    private void SetUpInitialState()
    {
        // The stored state can be restored only once the country's states are loaded and the card
        // has a billing address.
        if (_states.IsNullOrEmpty() || Card.BillingAddressInfo?.BillingAddress == null)
        {
            return;
        }

        NewAddressComponent.County = _states.FirstOrDefault(CheckForStateCountry);
    }
    
    private async Task CountryPicker()
    {
        await CountryPicker(new AsyncCommand<Country>(CountryPickerChanged), SelectedCountry);
    }

    /// <summary>
    /// Shared by the billing and phone pickers. The confirmation command receives the chosen
    /// Country and the current one is preselected. hasAny is passed under CanChangeCountry and is
    /// true only for the phone picker.
    /// </summary>
    private async Task CountryPicker(ICommand dataSelectionConfirmed, Country country, bool hasAny = false)
    {
        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = () => GetCountries(),
            TitleSelector = data => ((Country)data).Name,
            SelectedItems = new List<Country>() { country},
            DataSelectionConfirmed = dataSelectionConfirmed
        };

        // Setup Navigation parameters and Navigate to Picker Screen
        var navigationParameters = new NavigationParameters
        {
            {NavigationParametersKeys.PickerParametersInstanceKey, pickerParameters},
            {NavigationParametersKeys.ContentTitleKey, Translator[TextResource.Pantheon_Country_Picker_Title]},
            {NavigationParametersKeys.PageIsForSelectionKey, true},
            {NavigationParametersKeys.SearchBarPlaceholder, Translator[TextResource.Pantheon_PickerSelectionMode_Single]},
            {NavigationParametersKeys.CanChangeCountry, hasAny}
        };
        await NavigationService.NavigateAsync<Common.ViewModels.Picker.CountryPickerViewModel>(navigationParameters);
    }
    
    /// <summary>
    /// Unlike the country picker, selected rows are marked by CheckContainState, and confirming
    /// writes NewAddressComponent.County through SelectState.
    /// </summary>
    private async Task StatePicker()
    {
        var pickerParameters = new PickerParameters
        {
            ItemsSourceFactory = () => GetStates(),
            TitleSelector = data => ((State)data).StateName,
            CheckIsSelectedFunc = CheckContainState,
            DataSelectionConfirmed = new Command<State>(SelectState)
        };

        var navigationParameters = new NavigationParameters
        {
            { NavigationParametersKeys.ContentTitleKey, Translator[TextResource.Pantheon_State_Picker_Title]},
            { NavigationParametersKeys.PickerParametersInstanceKey, pickerParameters},
            { NavigationParametersKeys.PageIsForSelectionKey, true},
            { NavigationParametersKeys.SearchBarPlaceholder, Translator[TextResource.Pantheon_Search_Title]}
        };
        await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
    }
    
    /// <summary>
    /// Loads the countries on demand if none are held, then wraps whatever list is held with status
    /// code 200.
    /// </summary>
    private async Task<ResponseData<IEnumerable>> GetCountries()
    {
        if (_countries == null)
        {
            await InitializeCountriesDataAsync();
        }

        return new ResponseData<IEnumerable>(_countries, 200);
    }
    
    /// <summary>
    /// Queries states for the selected country and copies data, message and status into the
    /// non-generic response shape the picker factory returns.
    /// </summary>
    private async Task<ResponseData<IEnumerable>> GetStates()
    {
        var response = await _countriesRemoteService.GetStates(SelectedCountry.IsoCodeThreeLetter.ToString(CultureInfo.InvariantCulture));
        return new ResponseData<IEnumerable>
        {
            Data = response.Data,
            Message = response.Message,
            StatusCode = response.StatusCode
        };
    }

    /// <summary>
    /// On a successful response, looks up the profile's country ISO code in the loaded list and
    /// uses a match for both billing and phone. With no match or a failed request both stay
    /// unchanged, and the response is returned either way.
    /// </summary>
    private async Task<ResponseData> GetMyProfileData()
    {
        var getMyProfileDataResponse = await _profileRemoteService.GetMyProfile();

        if (getMyProfileDataResponse.IsSuccessful && getMyProfileDataResponse.Data != null)
        {
            var profilePhoneCountry = _countries.FirstOrDefault(country => country.IsoCodeThreeLetter == getMyProfileDataResponse.Data.CountryIsoCode);

            if (profilePhoneCountry == null)
            {
                return getMyProfileDataResponse;
            }

            SelectedCountry = profilePhoneCountry;
            PhoneCountry = profilePhoneCountry;
        }

        return getMyProfileDataResponse;
    }
    
    /// <summary>
    /// Same rule as GetMyProfileData, matched on the ISO code of the contact's address.
    /// </summary>
    private async Task<ResponseData> GetMyContactData()
    {
        var getMyContactDataResponse = await _contactRemoteService.GetMyContact();

        if (getMyContactDataResponse.IsSuccessful && getMyContactDataResponse.Data != null)
        {
            var contactDataCountry = _countries.FirstOrDefault(country => country.IsoCodeThreeLetter == getMyContactDataResponse.Data.Address.CountryIsoCode);

            if (contactDataCountry == null)
            {
                return getMyContactDataResponse;
            }

            SelectedCountry = contactDataCountry;
            PhoneCountry = contactDataCountry;
        }

        return getMyContactDataResponse;
    }
    
    private async Task CountryPickerChanged(Country country)
    {
        SelectedCountry = country;

        // Reloads states for the new country; the setter has already cleared a state that belongs
        // to another country.
        await LoadStates();
    }
    
    private async Task PhoneCountryPicker()
    {
        await CountryPicker(new Command<Country>(PhoneCountryPickerChanged), PhoneCountry, true);
    }
    
    private void CountriesListChanged()
    {
        OnPropertyChanged(nameof(IsStatePickerVisible));
    }

    private void StatesListChanged()
    {
        OnPropertyChanged(nameof(NewAddressComponent));
        OnPropertyChanged(nameof(IsStatePickerVisible));
    }

    private void PhoneCountryPickerChanged(Country country)
    {
        PhoneCountry = country;

        // validate phone with the new PhoneCountry
        ValidatePhoneNumberCommand.Execute(Phone.Value);
    }
    
    /// <summary>
    /// Sends the assembled billing info keyed by this card's id.
    /// </summary>
    private async Task<ResponseData<PaymentCard>> AddCreditCard()
    {
        return await _paymentRemoteService.AddCardBillingAddress(Card.Id, GetCardBillingAddressInfo());
    }

    private async Task UpdateCreditCard()
    {
        ShowLoader(true);

        var response = await ProcessRequest(AddCreditCard, null, true);

        HideLoader(false);

        if (response.IsSuccessful)
        {
            // The flag suppresses the leave confirmation for this navigation only and is cleared
            // once it completes. The previous page receives CardAddressIsUpdated as true.
            _ignoreLeaveConfirmation = true;
            await NavigationService.NavigateBackAsync(new NavigationParameters { { NavigationParametersKeys.CardAddressIsUpdated, true } });
            _ignoreLeaveConfirmation = false;
        }
    }

    public override void Destroy()
    {
        base.Destroy();
        
        // Detaches the three handlers added in the constructor before the component is dropped.
        NewAddressComponent.BillingAddressLine1.ValueChanged -= OnFieldOnValueChanged;
        NewAddressComponent.City.ValueChanged -= OnFieldOnValueChanged;
        NewAddressComponent.Postcode.ValueChanged -= OnFieldOnValueChanged;
        NewAddressComponent = null;
    }

    /// <summary>
    /// Uses the company address exactly as loaded when UseCompanyAddress is on. Otherwise it builds
    /// a new Address from the fields and SelectedCountry. In both cases the phone is prepared for
    /// PhoneCountry.
    /// </summary>
    private CardBillingAddressInfo GetCardBillingAddressInfo()
    {
        var cardBillingAddressInfo = new CardBillingAddressInfo();

        Address address;
        if (UseCompanyAddress)
        {
            address = CompanyAddress;
        }
        else
        {
            address = new Address
            {
                AddressLine1 = NewAddressComponent.BillingAddressLine1.Value,
                AddressLine2 = NewAddressComponent.BillingAddressLine2,
                AddressLine3 = NewAddressComponent.BillingAddressLine3,
                City = NewAddressComponent.City.Value,
                Country = SelectedCountry.Name,
                CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                Postcode = NewAddressComponent.Postcode.Value,
            };
            // State name and id stay null when no state was chosen; the id is written as
            // invariant-culture text.
            address.CountyStateProvince = NewAddressComponent.County?.StateName;
            address.CountyStateProvinceId = NewAddressComponent.County?.Id.ToString(CultureInfo.InvariantCulture);
        }

        cardBillingAddressInfo.PhoneNumber = Phone.GetPhoneNumberForUpdate(PhoneCountry);
        cardBillingAddressInfo.BillingAddress = address;
        return cardBillingAddressInfo;
    }

    private async Task LoadStates()
    {
        // A failed or empty response leaves _states null, which hides the state picker.
        var response = await ProcessRequest(GetStatesList, null, false, false);
        _states = response.Data?.ToList();
        // The notification is queued on the main thread and not awaited, so the caller continues
        // before it is raised.
        Device.BeginInvokeOnMainThread(StatesListChanged);
    }

    private Task<ResponseData<IEnumerable<State>>> GetStatesList()
    {
        return _countriesRemoteService.GetStates(SelectedCountry.IsoCodeThreeLetter.ToString(CultureInfo.InvariantCulture));
    }

    private bool CheckForStateCountry(State arg)
    {
        // Compares the state's id as text with the state id text stored in the card's billing
        // address.
        return arg.Id.ToString() == Card.BillingAddressInfo.BillingAddress.CountyStateProvinceId;
    }
    
    private bool CheckContainState(object arg)
    {
        // A row counts as selected only when both id and country code match the current County, so
        // equal ids from different countries are not confused.
        return arg is State state && NewAddressComponent.County != null && state.Id == NewAddressComponent.County.Id && state.CountryIsoCodeThreeLetter == NewAddressComponent.County.CountryIsoCodeThreeLetter;
    }

    private void SelectState(State arg)
    {
        NewAddressComponent.County = arg;
    }

    private async Task ValidatePhoneNumber(string phoneNumberUnformatted)
    {
        // Without a phone country the number cannot be checked. It is marked invalid and dirty
        // with the error text, and no request is made.
        if (PhoneCountry == null)
        {
            InvalidatePhoneNumber(Phone);
            return;
        }

        var response = await ValidatePhoneNumber(phoneNumberUnformatted, PhoneCountry.IsoCodeThreeLetter);
        ValidatePhoneNumber(response, Phone);
    }

    private async Task<ResponseData<FormattedPhoneNumber>> ValidatePhoneNumber(string phoneNumber, string countryIsoCode)
    {
        // The loader covers the whole remote validation.
        ShowLoader(true);

        var response = await ProcessRequest(() => _phoneNumbersRemoteService.ValidatePhoneNumber(phoneNumber, countryIsoCode), null, true);

        HideLoader(false);
        return response;
    }

    private void InvalidatePhoneNumber(Validatable<string> phoneNumber)
    {
        phoneNumber.IsValid = false;
        phoneNumber.IsDirty = true;
        phoneNumber.Errors = new List<string> { Translator[TextResource.Pantheon_AddMissingCardBillingAddress_PhoneNumber_Error] };
    }

    private void ValidatePhoneNumber(ResponseData<FormattedPhoneNumber> response, Validatable<string> phoneNumber)
    {
        // A failed request leaves the phone's validity and value as they were.
        if (!response.IsSuccessful)
        {
            return;
        }

        // Validity comes from the service. A valid number is replaced by the service's formatted
        // form, and IsPhoneNumberUpdating is true only while that value is written back.
        phoneNumber.IsValid = response.Data.IsValid;
        if (phoneNumber.IsValid)
        {
            IsPhoneNumberUpdating = true;
            phoneNumber.Value = response.Data.FormattedNumber;
            IsPhoneNumberUpdating = false;
        }

        phoneNumber.IsDirty = true;
        // The error text is set whatever the result, and the update command is re-evaluated.
        phoneNumber.Errors = new List<string> { Translator[TextResource.Pantheon_AddMissingCardBillingAddress_PhoneNumber_Error] };
        UpdateCommand?.RaiseCanExecuteChanged();
    }

    private bool IsUpdateButtonEnabled()
    {
        // A busy page always disables the button; otherwise the rule depends on which address
        // source is chosen.
        if (IsBusy)
        {
            return false;
        }

        if (UseCompanyAddress)
        {
            return CheckIfCompanyAddressFieldsAreValid();
        }

        return CheckIfNewAdressFieldsAreValid();
    }

    private bool CheckIfCompanyAddressFieldsAreValid()
    {
        // The company path needs the company address to be loaded and a phone that is either empty
        // or valid. Unlike the typed path, it has no unchanged-values check.
        return CompanyAddress != null && (Phone?.IsValid == true || Phone.Value.IsNullOrEmpty());
    }

    private bool CheckIfNewAdressFieldsAreValid()
    {
        // Requirements are checked in turn. The first address line, city and postcode must be
        // filled and valid. A phone is optional but must be valid if entered. A country must be
        // selected, with a state only when its options make one mandatory. At least one value must
        // differ from the committed snapshot.
        if (NewAddressComponent.BillingAddressLine1.IsNullOrInvalid())
        {
            return false;
        }

        if (NewAddressComponent.City.IsNullOrInvalid())
        {
            return false;
        }

        if (NewAddressComponent.Postcode.IsNullOrInvalid())
        {
            return false;
        }

        if (Phone != null && Phone.Value.IsNullOrEmpty() == false && Phone.IsValid == false)
        {
            return false;
        }

        if (SelectedCountry == null)
        {
            return false;
        }

        if (SelectedCountry.Options.IsStateMandatory && NewAddressComponent.County == null)
        {
            return false;
        }

        if (HasAnyValueChanged() == false)
        {
            return false;
        }

        return true;
    }

    private bool HasAnyValueChanged()
    {
        // Compares the countries and phone with the values committed by SetUpData. Each of the
        // component's Validate flags also counts as a change when true.
        if (SelectedCountry != _committedSelectedCountry)
        {
            return true;
        }

        if (NewAddressComponent.ValidateBillingAddressLine1)
        {
            return true;
        }

        if (NewAddressComponent.ValidateBillingAddressLine2)
        {
            return true;
        }

        if (NewAddressComponent.ValidateBillingAddressLine3)
        {
            return true;
        }

        if (NewAddressComponent.ValidateCity)
        {
            return true;
        }

        if (NewAddressComponent.ValidatePostcode)
        {
            return true;
        }

        if (NewAddressComponent.ValidateCounty)
        {
            return true;
        }

        if (PhoneCountry != _committedPhoneCountry)
        {
            return true;
        }

        if (Phone.Value != _committedPhone || Phone.Value.IsNullOrEmpty() != _committedPhone.IsNullOrEmpty())
        {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Shared handler for the three field events subscribed in the constructor.
    /// </summary>
    private void OnFieldOnValueChanged(object sender, EventArgs e)
    {
        UpdateCommand.RaiseCanExecuteChanged();
    }

    private Task<ResponseData<Account>> GetMyAccount() => _accountRemoteService.GetMyAccount();

    private bool CheckForBillingCountry(Country arg)
    {
        // Called from LoadCompanyDetails just after CompanyAddress is assigned from the account
        // response.
        return arg.IsoCodeThreeLetter == CompanyAddress.CountryIsoCode;
    }

    private bool CheckForPhoneNumberCountry(Country arg)
    {
        // When the card has no billing info or phone number, the comparison is against null.
        return arg.IsoCodeThreeLetter == Card.BillingAddressInfo?.PhoneNumber?.CountryIsoCode;
    }

    private bool CheckForBillingAddressCountry(Country arg)
    {
        // When the card has no billing address, the comparison is against null.
        return arg.IsoCodeThreeLetter == Card.BillingAddressInfo?.BillingAddress?.CountryIsoCode;
    }
}
