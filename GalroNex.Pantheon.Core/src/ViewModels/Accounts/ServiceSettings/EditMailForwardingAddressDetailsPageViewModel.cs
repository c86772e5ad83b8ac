using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public sealed class EditMailForwardingAddressDetailsPageViewModel : BaseViewModel
    {
        #region Private readonly fields

        /// <summary>
        /// Remote service used for contacts API calls
        /// </summary>
        private readonly IContactRemoteService contactRemoteService;

        /// <summary>
        /// Manager used for countries
        /// </summary>
        private readonly ICountryManager countryManager;

        /// <summary>
        /// Service used for calling the country or state picker
        /// </summary>
        private readonly ICompanyPickerService companyPickerService;

        /// <summary>
        /// Remote service used for mail forwarding settings API calls
        /// </summary>
        private readonly IMailForwardingSettingsRemoteService mailForwardingSettingsRemoteService;

        #endregion

        #region Private backing fields

        /// <summary>
        /// Country for mail forwarding
        /// </summary>
        private Country selectedCountry;

        /// <summary>
        /// Backing field for SelectedContactLabel
        /// </summary>
        private string selectedContactLabel;

        /// <summary>
        /// Holds the initial contact when in edit mode
        /// </summary>
        private Contact initialContact;

        /// <summary>
        /// Holds the initial address type
        /// </summary>
        private AddressType initialAddressType;

        /// <summary>
        /// Holds the selected contact
        /// </summary>
        private Contact selectedContact;

        private List<AddressType> addressTypes;

        private AddressType selectedAddressType;

        /// <summary>
        /// Holds the id of the edited MFA configuration
        /// </summary>
        private string mfaConfigurationId;

        /// <summary>
        /// Backing field for navigating as back and preventing leaving alert 
        /// </summary>
        private bool canLeave;

        /// <summary>
        /// Holds the total pages number of paginated company billing address contacts
        /// </summary>
        private int totalPages;

        /// <summary>
        /// Holds the current values of paginated company billing address contacts
        /// </summary>
        private int currentPage;

        /// <summary>
        /// Holds the previous values of paginated company billing address contacts
        /// </summary>
        private int oldPage;

        /// <summary>
        /// Holds the current page of the searched company billing address contacts
        /// </summary>
        private int searchedPage;

        /// <summary>
        /// Holds the previous searched name for paginated company billing address contacts
        /// </summary>
        private string searchedName;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public EditMailForwardingAddressDetailsPageViewModel(IBaseService baseService, IContactRemoteService contactRemoteService, ICountryManager countryManager, IStateManager stateManager, ICompanyPickerService companyPickerService, IBillingAddressManager billingAddressManager, IMailForwardingSettingsRemoteService mailForwardingSettingsRemoteService) : base(baseService)
        {
            this.contactRemoteService = contactRemoteService;
            this.countryManager = countryManager;
            this.StateManager = stateManager;
            this.companyPickerService = companyPickerService;
            this.BillingAddressManager = billingAddressManager;
            this.mailForwardingSettingsRemoteService = mailForwardingSettingsRemoteService;

            // Init managers
            countryManager.Init(this);
            // Each manager receives this view model before validations are set up, which depends
            // on BillingAddressManager having been initialised.
            StateManager.Init(this);
            BillingAddressManager.Init(this);


            // Set up the billing address validations and listen to events from fields
            BillingAddressManager.SetUpInitialBillingAddressValidations(OnBillingAddressChanged, OnSelectedBillingValueChanged);

            // Initialize commands
            SelectCountryCommand = new CustomAsyncCommand(SelectCountryCommandAction);
            SelectStateCommand = new CustomAsyncCommand(SelectStateCommandActionAsync);
            SelectContactCommand = new CustomAsyncCommand(SelectContactCommandActionAsync);
            SelectAddressTypeCommand = new CustomAsyncCommand(SelectAddressTypeCommandActionAsync);
            // The canExecute delegate is re-queried through RaiseCanExecuteChanged whenever
            // billing fields, country or state change.
            UpdateCommand = new CustomAsyncCommand(UpdateCommandActionAsync, () => CanExecuteUpdateCommand);
        }

        #region Public properties

        /// <summary>
        /// Holds the command to call when the action for selecting a country is invoked
        /// </summary>
        public IAsyncCommand SelectCountryCommand { get; }

        /// <summary>
        /// Holds the command to call when the action for selecting a State is invoked
        /// </summary>
        public IAsyncCommand SelectStateCommand { get; }

        /// <summary>
        /// Holds the command to call when the action for selecting a contact is invoked
        /// </summary>
        public IAsyncCommand SelectContactCommand { get; }

        /// <summary>
        /// Holds the command to call when the action for selecting an address type is invoked
        /// </summary>
        public IAsyncCommand SelectAddressTypeCommand { get; }

        /// <summary>
        /// Holds the command to call when the action for updating is invoked
        /// </summary>
        public IAsyncCommand UpdateCommand { get; }

        /// <summary>
        /// Holds the <see cref="BillingAddressManager"/> used to load and manage billing address related data
        /// </summary>
        public IBillingAddressManager BillingAddressManager { get; }

        /// <summary>
        /// Holds the <see cref="IStateManager"/> used to load and manage state related data
        /// </summary>
        public IStateManager StateManager { get; }

        /// <summary>
        /// Property for country for mail forwarding
        /// </summary>
        public Country SelectedCountry
        {
            get
            {
                return this.selectedCountry;
            }
            set
            {
                // Side effects run only when the country actually changes. Changing it clears the
                // county for the new country code and re-evaluates whether saving is allowed.
                if (SetProperty(ref this.selectedCountry, value))
                {
                    StateManager.SetCountyBasedOnCountryCode(selectedCountry, null);
                    OnPropertyChanged(nameof(CanExecuteUpdateCommand));
                }
            }
        }

        /// <summary>
        /// Holds the Contact selection label
        /// </summary>
        public string SelectedContactLabel
        {
            get
            {
                return this.selectedContactLabel;
            }
            set
            {
                SetProperty(ref this.selectedContactLabel, value);
            }
        }

        /// <summary>
        /// Returns the selected addressProperty label
        /// </summary>
        public string SelectedAddressTypeLabel => this.Translator[$"{nameof(AddressType)}{this.selectedAddressType.ToString().ToUpper()}"];

        /// <summary>
        /// Holds if the change country action can executed based on the registered countries
        /// </summary>
        public bool CanChangeCountry => countryManager.HasCountries;

        /// <summary>
        /// Determines if the update command can be executed or not
        /// </summary>
        public bool CanExecuteUpdateCommand => !this.IsBusy && this.AreBillingAddressMandatoryFieldsPopulated() && this.AreBillingAddressFieldsChanged();

        #endregion

        #region Public methods

        /// <summary>
        /// Called when this view model is navigated to.
        /// </summary>
        /// <param name="navigationParameters">Navigation parameters.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns></returns>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader();

            // base always first
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Skipped when returning from a picker or popup, so the user's edits are not
            // overwritten by a reload of countries and the stored configuration.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                // Send request to load countries
                var countriesResponse = await ProcessRequest(() => countryManager.LoadCountries());

                this.InitDataForAlertageLocationPDFTypes();

                // Edit data is loaded before the contact is applied. Both only run on first
                // arrival, so the initial values used for change detection are taken from the
                // stored configuration and contact.
                if (navigationParameters.TryGetValue(ServiceSettingsNavigationParameters.EditAction, out MfaConfiguration editAction))
                {
                    this.mfaConfigurationId = editAction.Id;
                    await this.LoadMailForwardingAsync(editAction);
                }

                if (navigationParameters.TryGetValue(NavigationParameterKeys.SelectedContact, out Contact selContact))
                {
                    this.SetupSelectedContact(selContact);
                }
            }

            // Raised on every arrival, including back navigation from a picker, so the save button
            // reflects the current state.
            OnPropertyChanged(nameof(this.CanExecuteUpdateCommand));

            HideLoader(false);
        }

        /// <summary>
        /// Determines if navigation from this viewmodel can occur based on the provided navigation parameters. 
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <returns>True, if navigation can occur.</returns>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // if popup has confirmed leave and it is safe
            if (this.canLeave)
            {
                // Set after a successful save, so leaving after saving never shows the
                // unsaved-changes popup.
                return true;
            }

            // The confirmation popup appears only on back navigation with unsaved changes. Its
            // boolean result decides whether the page may be left.
            if (navigationParameters.NavigationMode == NavigationMode.Back && this.AreBillingAddressFieldsChanged())
            {
                var parameters = new NavigationParameters
                {
                    [PopupNavigationParameters.PopupTitle] = Translator.Translate(GlobalResources.ImportantCapsText, letterCase: LetterCase.Upper)
                };
                return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);
            }

            // then pass the rest of call
            return await base.CanNavigateFromAsync(navigationParameters);
        }

        #endregion

        #region Private methods

        #region Command action

        /// <summary>
        /// Select Country command action
        /// </summary>
        private async Task SelectCountryCommandAction()
        {
            var command = new CustomAsyncCommand<Country>(OnCountrySelectedAsync);

            await companyPickerService.SelectCountry(countryManager, this.SelectedCountry, command);
        }

        /// <summary>
        /// Select State command action
        /// </summary>
        private async Task SelectStateCommandActionAsync()
        {
            var command = new Command<State>(OnStateSelected);

            await companyPickerService.SelectState(countryManager, this.SelectedCountry, this.StateManager.County, this.StateManager.StatePickerLabelTranslation, command);
        }

        /// <summary>
        /// Holds the command action for selecting a billing contact
        /// </summary>
        /// <returns>The navigation task</returns>
        private async Task SelectContactCommandActionAsync()
        {
            // The currently selected contact is the preselected item. Selection is matched by
            // ContactId, not by reference, so contacts reloaded from the server still match.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadContactsAsync,
                TitleSelector = data => (data as Contact).PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.LastnameFirstnameTitle, this.Translator.CurrentCultureInfo),
                CheckIsSelectedFunc = IsContactSelected,
                IdSelector = data => (data as Contact).ContactId,
                SelectedItems = new List<Contact>() { this.selectedContact },
                ItemSelected = OnContactsSelected,
                ThresholdSourceLoadingFactory = SearchNextItemsAsync,
                SearchFactory = SearchContactsAsync
            };

            var parameters = new NavigationParameters
            {
                { NavigationParameterKeys.PickerParameters, pickerParameters },
                { PopupNavigationParameters.PopupTitle, this.Translator[ResourcesCore.SelectContactText] },
                { NavigationParameterKeys.PaginatedRequestKey, true },
                { NavigationParameterKeys.PlaceholderText, this.Translator[ResourcesCore.SearchFor] }
            };
            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        /// <summary>
        /// Holds the command action to select the Address Type
        /// </summary>
        /// <returns>The task with the resulted action of selecting and address type</returns>
        private async Task SelectAddressTypeCommandActionAsync()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadAddressTypesAsync,
                TitleSelector = data => this.Translator[nameof(AddressType) + ((AddressType)data).ToString().ToUpper()],
                CheckIsSelectedFunc = (data) => data is AddressType address && address == this.selectedAddressType,
                DataSelectionConfirmed = new Command<AddressType>(this.OnAddressTypesSelected)
            };

            var parameters = new NavigationParameters
            {
                { NavigationParameterKeys.PickerParameters, pickerParameters },
                { PopupNavigationParameters.PopupTitle, this.Translator[ResourcesCore.SelectAddressTypeText] }
            };
            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        /// <summary>
        /// Holds the update action command
        /// </summary>
        private async Task UpdateCommandActionAsync()
        {
            this.ShowLoader();

            var result = await this.ProcessRequest(this.UpdateMailForwardingDetailsAsync);
            // Both conditions are needed. The returned configuration is handed back to the
            // previous page, so a successful response without data leaves the user on this page.
            if (result.IsSuccessful && result.Data != null)
            {
                // This must be set before NavigateBackAsync. Otherwise CanNavigateFromAsync would
                // still see changed fields and ask for confirmation after the save.
                this.canLeave = true;

                var navigationParameters = new NavigationParameters
                {
                    [ServiceSettingsNavigationParameters.EditedMailForwardingConfiguration] = result.Data,
                    [ServiceSettingsNavigationParameters.SelectedContact] = this.selectedContact
                };

                // navigate back
                await this.NavigationService.NavigateBackAsync(navigationParameters);

                // show the success message from the result
                ToastService.Success(null, Translator[ResourcesCore.MailForwardingEditedSuccessfully]);
            }

            this.HideLoader(false);
        }

        #endregion

        #region Private helpers

        private void InitDataForAlertageLocationPDFTypes()
        {
            // Only these two address types are offered in the picker, in this order.
            this.addressTypes = new List<AddressType>
            {
                AddressType.GarageAddress,
                AddressType.DeliveryAndInvoice
            };
        }

        private async Task LoadMailForwardingAsync(MfaConfiguration mfaConfiguration)
        {
            // The SelectedCountry setter resets the county through the StateManager. States are
            // loaded and the county is populated only after the country is set, so the stored
            // state is not cleared again.
            this.SelectedCountry = GetCountryFromConfiguration(mfaConfiguration);
            if (this.SelectedCountry != null)
            {
                await this.StateManager.LoadStates(this.SelectedCountry);
            }

            var mfaAddress = MapMfaAddressToAddress(mfaConfiguration.Address);
            this.BillingAddressManager.PopulateBillingAddressFields(mfaAddress);
            // Records the loaded address as the baseline that InitalBillingAddressHasChanged
            // compares against. It must run after the fields are populated from the same address.
            this.BillingAddressManager.SetupBillingAddressInitialData(mfaAddress);

            // The state is matched by name against the states loaded for the selected country. If
            // no country matched, no states were loaded for it above.
            this.StateManager.PopulateCounty(mfaConfiguration.Address.StateOrProvince);
            // The same value is stored as both the baseline and the current selection, so a
            // freshly loaded configuration does not count as changed.
            this.initialAddressType = mfaConfiguration.Address.AddressType;
            this.selectedAddressType = mfaConfiguration.Address.AddressType;

            OnPropertyChanged(nameof(this.SelectedAddressTypeLabel));
        }

        private Country GetCountryFromConfiguration(MfaConfiguration mfaConfiguration)
        {
            if (this.countryManager.HasCountries)
            {
                // Matches on the three-letter ISO code. It returns null when countries have not
                // loaded or no code matches, which keeps the update command disabled.
                return this.countryManager.Countries.FirstOrDefault(i => i.IsoCodeThreeLetter == mfaConfiguration.Address.CountryISOCode);
            }

            return null;
        }

        private void SetupSelectedContact(Contact contact)
        {
            this.initialContact = contact;
            this.selectedContact = contact;

            // A null culture is passed here, while selections made in the picker format the name
            // with the translator's current culture.
            this.SelectedContactLabel = contact.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.LastnameFirstnameTitle, null);
        }

        private Address MapMfaAddressToAddress(MailForwardingAddress mfaAddress)
        {
            return new Address
            {
                AddressLine1 = mfaAddress.Street1,
                AddressLine2 = mfaAddress.Street2,
                AddressLine3 = mfaAddress.Street3,
                City = mfaAddress.City,
                Postcode = mfaAddress.ZipCode,
                CountryIsoCode = mfaAddress.CountryISOCode
            };
        }

        private MfaConfiguration GetMailForwardingConfiguration()
        {
            // Id is null when the page was not opened with an edit configuration. The state name
            // is sent as null when no county is selected.
            var mfaConfiguration = new MfaConfiguration
            {
                // Contact data
                Id = this.mfaConfigurationId,
                ContactId = this.selectedContact.ContactId,

                // Address data
                Address = new MailForwardingAddress
                {
                    AddressType = this.selectedAddressType,
                    CountryISOCode = this.SelectedCountry.IsoCodeThreeLetter,
                    Street1 = this.BillingAddressManager.BillingAddressLine1.Value,
                    Street2 = this.BillingAddressManager.BillingAddressLine2,
                    Street3 = this.BillingAddressManager.BillingAddressLine3,
                    City = this.BillingAddressManager.City.Value,
                    StateOrProvince = this.StateManager.County?.StateName,
                    ZipCode = this.BillingAddressManager.Postcode.Value
                }
            };

            return mfaConfiguration;
        }

        /// <summary>
        /// Sends the edited mail forwarding configuration
        /// </summary>
        private Task<ResponseData<MfaConfiguration>> UpdateMailForwardingDetailsAsync()
        {
            return this.mailForwardingSettingsRemoteService.UpdateMfaConfiguration(this.GetMailForwardingConfiguration());
        }

        private bool AreBillingAddressMandatoryFieldsPopulated()
        {
            // A state is required only when the selected country's options mark it as mandatory.
            // Otherwise a null county is accepted.
            return this.selectedContact != null && this.SelectedCountry != null && this.BillingAddressManager.MandatoryBillingAddressFieldsAreValid && (!this.SelectedCountry.Options.IsStateMandatory || this.StateManager.County != null);
        }

        private bool AreBillingAddressFieldsChanged()
        {
            // Any one difference enables saving: the contact id, the address type, the address
            // fields or the state.
            return this.selectedContact.ContactId != this.initialContact.ContactId
                                                                       || this.selectedAddressType != this.initialAddressType
                                                                       || this.BillingAddressManager.InitalBillingAddressHasChanged(this.SelectedCountry)
                                                                       || this.StateManager.InitialStateValueHasChanged;
        }

        /// <summary>
        /// Called whenever a billing address related data is changed
        /// </summary>
        private void OnBillingAddressChanged(object sender, EventArgs e) => OnSelectedBillingValueChanged();

        /// <summary>
        /// Refreshes the update command state on the main thread
        /// </summary>
        private void OnSelectedBillingValueChanged()
        {
            // Field change events may arrive off the UI thread. Raising CanExecuteChanged is
            // marshalled to the main thread without awaiting it.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => UpdateCommand.RaiseCanExecuteChanged());
        }

        /// <summary>
        /// Event triggered when the country has been selected
        /// </summary>
        /// <param name="country">Selected country</param>
        /// <returns>Task</returns>
        private async Task OnCountrySelectedAsync(Country country)
        {
            this.SelectedCountry = country;
            // States for the new country are loaded before the command state is refreshed, because
            // the state requirement depends on the selected country.
            await this.StateManager.LoadStates(this.SelectedCountry);

            OnSelectedBillingValueChanged();
        }

        /// <summary>
        /// Event triggered when the State changes.
        /// </summary>
        private void OnStateSelected(State selectedState)
        {
            this.StateManager.County = selectedState;

            OnSelectedBillingValueChanged();
        }

        /// <summary>
        /// Event triggered when a contact is selected in the contact popup
        /// </summary>
        /// <param name="item">Selected contact</param>
        /// <param name="isSelected">If the contact is selected</param>
        private void OnContactsSelected(object item, bool isSelected)
        {
            this.selectedContact = item as Contact;

            this.SelectedContactLabel = this.selectedContact.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.LastnameFirstnameTitle, this.Translator.CurrentCultureInfo);

            // A different contact id counts as a change and can enable saving.
            this.OnPropertyChanged(nameof(this.CanExecuteUpdateCommand));
        }

        private bool IsContactSelected(object data)
        {
            // Non-contact items are never treated as selected.
            if(data is Contact contact)
            {
                return contact.ContactId == this.selectedContact.ContactId;
            }

            return false;
        }

        private Task<ResponseData<IEnumerable>> LoadAddressTypesAsync()
        {
            // The fixed list is wrapped as a successful response with status 200, so the picker
            // handles it like a remote load.
            return Task.FromResult(new ResponseData<IEnumerable>(this.addressTypes, 200));
        }

        /// <summary>
        /// Event triggered when an <see cref="AddressType"/> is selected
        /// </summary>
        /// <param name="selectedAddressType"></param>
        private void OnAddressTypesSelected(AddressType selectedAddressType)
        {
            // Both the label and the update state are refreshed, because the address type takes
            // part in change detection.
            this.selectedAddressType = selectedAddressType;
            OnPropertyChanged(nameof(this.SelectedAddressTypeLabel));
            OnPropertyChanged(nameof(this.CanExecuteUpdateCommand));
        }

        /// <summary>
        /// Method to load company billing address contact entities for <see cref="BindableSingleSelectionView"/>
        /// </summary>
        /// <returns>An <see cref="ResponseData{TResult}"/> with the loaded enities <see cref="IEnumerable"/></returns>
        private async Task<ResponseData<IEnumerable>> LoadContactsAsync()
        {
            // Reset so the first request asks for page 1, since request pages are the stored page
            // plus one.
            this.currentPage = 0;
            var result = await this.contactRemoteService.GetPagedAccountContacts(this.GetNextPageContactSearchRequest());
            if (result.IsSuccessful)
            {
                // Refresh number of total pages with each load
                if (result.Data != null)
                {
                    // Refreshed on every full load. oldPage also starts at the total, so an empty
                    // search continuation is bounded by it until a search replaces it.
                    this.totalPages = result.Data.TotalPages;
                    this.currentPage = result.Data.Page;
                    this.oldPage = result.Data.Page;
                }
                else
                {
                    // A successful response with no data leaves no pages to fetch, so paging
                    // stops.
                    this.totalPages = 0;
                    this.currentPage = 0;
                    this.oldPage = 0;
                }
            }

            var responseData = new ResponseData<IEnumerable>()
            {
                Data = result.Data?.Results?.ToList(),
                Message = result.Message,
                StatusCode = result.StatusCode
            };

            // The picker receives a list even on failure. In that case the data is null, and the
            // message and status code pass through.
            return new ResponseData<IEnumerable>(responseData);
        }

        private Task<IEnumerable> SearchContactsAsync(string value)
        {
            return SearchContacts(value);
        }

        private async Task<IEnumerable> SearchContacts(string value = null)
        {
            // A blank value does not start a new search. It continues paging the previously
            // searched name.
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Refresh number of total pages with each new search
                this.oldPage = this.totalPages;
                this.searchedPage = 0;
                this.searchedName = value;
            }

            // oldPage acts as the page limit for the active search. For example, with 5 total
            // pages, searching a name sets oldPage to 5 and searchedPage to 0, and page 1 is
            // requested. A reply of page 1 of 2 sets searchedPage to 1 and oldPage to 2. The next
            // call with a blank value fetches page 2. After that, 2 < 2 fails and null is
            // returned.
            if (searchedPage < oldPage)
            {
                var result = await this.contactRemoteService.GetPagedAccountContacts(this.GetNextPageContactSearchRequest(searchedName));
                if (result.IsSuccessful)
                {
                    var contacts = new List<Contact>();
                    if (result.Data != null)
                    {
                        contacts = result.Data.Results.ToList();
                        this.searchedPage = result.Data.Page;
                        this.oldPage = result.Data.TotalPages;
                    }

                    // A successful response without data returns an empty list, while a failure or
                    // exhausted paging returns null.
                    return contacts;
                }
            }

            return null;
        }

        /// <summary>
        /// Method to search next items using the pagination
        /// </summary>
        /// <returns>A collection of enities as <see cref="Task{IEnumerable}"/></returns>
        private async Task<IEnumerable> SearchNextItemsAsync()
        {
            // user has reached end of page so load next if possible
            if (this.currentPage < this.totalPages)
            {
                var contactsResponse = await this.contactRemoteService.GetPagedAccountContacts(this.GetNextPageContactSearchRequest());
                if (contactsResponse.IsSuccessful)
                {
                    var contacts = new List<Contact>();
                    if (contactsResponse.Data != null)
                    {
                        contacts = contactsResponse.Data.Results.ToList();
                        // Advances from the page the server reports rather than incrementing
                        // locally, so the next request asks for the page after the one received.
                        this.currentPage = contactsResponse.Data.Page;
                    }

                    return contacts;
                }
            }

            return null;
        }

        /// <summary>
        /// Page numbers in requests are one-based. A stored page of 0 produces a request for page
        /// 1. A non-blank search value uses the search page counter, and anything else uses the
        /// unfiltered counter.
        /// </summary>
        private ContactSearchRequest GetNextPageContactSearchRequest(string searchedValue = default)
        {
            ContactSearchRequest request;

            if (!string.IsNullOrWhiteSpace(searchedValue))
            {
                request = new ContactSearchRequest
                {
                    ContactName = searchedValue,
                    Page = this.searchedPage + 1
                };
            }
            else
            {
                request = new ContactSearchRequest
                {
                    Page = this.currentPage + 1
                };
            }

            return request;
        }

        public override void Destroy()
        {
            // The managers were initialised with this view model in the constructor and are
            // destroyed with it.
            base.Destroy();

            // Call destroy to let the managers to clean up their stuff also
            BillingAddressManager.Destroy();
            countryManager.Destroy();
            StateManager.Destroy();
        }
        #endregion

        #endregion

    }
}
