/*
 * Backs a page for editing a saved payment card: it takes the card from the navigation parameters
 * and fills the name, primary flag, billing address and billing phone from it. It then loads
 * countries, the account's company address and states before taking a snapshot of the starting
 * values. Country, state and phone managers own most form fields, and their validation callbacks
 * re-evaluate the update command. Update needs the view model not to be busy and the form to be
 * valid; on the own-address path the form must also differ from the snapshot. The edit request
 * uses either the company address or the typed fields, and a success navigates back with the
 * response. Leaving with unsaved changes asks for confirmation through a popup.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments
{
    using Abstractions.Application;
    using Abstractions.Base;
    using Abstractions.Contracts.Managers;
    using Abstractions.Contracts.RemoteServices;
    using Abstractions.Data;
    using Common.Abstractions;
    using Common.Constants;
    using Common.Extensions;
    using Common.Utils;
    using Common.ViewModels;
    using Common.ViewModels.Popups;
    using Extensions;
    using Extensions.Extensions;
    using Models.Models.Accounts.BillingAndPayments;
    using Models.Models.Common;
    using Models.Models.PhoneNumbers;
    using Models.Validation;
    using Navigation;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using ViewModels.Accounts.BillingAndPayments.Components;
    using Xamarin.CommunityToolkit.ObjectModel;

    /// <summary>
    /// The <see cref="EditCardPageViewModel"/> class.
    /// </summary>
    public sealed class EditCardPageViewModel : BaseViewModel
    {
        #region Readonly Fields

        private readonly IPhoneNumberManager phoneNumberManager;

        private readonly IStateManager stateManager;

        private readonly IBillingAddressManager billingAddressManager;

        private readonly IPaymentRemoteService paymentRemoteService;

        private readonly IDateTimePickerDialog dateTimePickerDialog;

        private readonly IContactRemoteService contactRemoteService;

        private readonly IProfileRemoteService profileRemoteService;

        /// <summary>
        /// Watches the sources registered in SetupInitialData and re-evaluates the update command
        /// when they change; it is cleared in Destroy.
        /// </summary>
        private readonly IMultiplePropertyObserver multiplePropertyObserver;

        private readonly ICountryManager countryManager;

        private readonly ICompanyPickerService companyPickerService;

        private readonly IAccountRemoteService accountRemoteService;

        private readonly IUiConfigurationRemoteService uiConfigurationRemoteService;

        #endregion Readonly Fields

        #region Private Fields

        private Country selectedCountry;

        private PaymentItemViewModel card;

        private string primaryAgreementText;

        private Validatable<string> nameOnCard;

        /// <summary>
        /// True while the leave confirmation popup is showing, so CanNavigateFromAsync refuses
        /// further navigation instead of opening a second popup.
        /// </summary>
        private bool isLeaveConfirmationOpen;

        /// <summary>
        /// Set only around the back navigation after a successful update, so CanNavigateFromAsync
        /// lets that navigation through without the unsaved-changes prompt.
        /// </summary>
        private bool isNavigatingBackAfterUpdate;

        private bool isPrimary;

        /// <summary>
        /// Stays false until SetupInitialData has captured the snapshot; until then
        /// HasFormValuesChanged reports no change, so update stays disabled on the own-address path
        /// and leaving never prompts.
        /// </summary>
        private bool isInitialDataSet;

        /// <summary>
        /// Becomes true once the user picks a phone country in the picker and is never reset; from
        /// then on a change of billing country no longer carries the phone country along with it.
        /// </summary>
        private bool isPhoneCountrySelected;

        /// <summary>
        /// The initial fields are the snapshot HasFormValuesChanged compares against;
        /// SetupInitialData fills them, except initialPhoneNumber, which ValidatePhoneNumberAsync
        /// sets.
        /// </summary>
        private Country initialSelectedCountry;

        private Country initialPhoneCountry;

        private bool initialIsPrimary;

        private State initialCounty;

        private string initialPhoneNumber;

        private string initialNameOnCard;

        private DateTime? initialExpiredDate;

        private bool isDefaultPaymentMethod;

        private bool useCompanyAddress;

        /// <summary>
        /// Billing address of the user's account, loaded in GetMyAccountAsync and sent as the
        /// card's address when UseCompanyAddress is on.
        /// </summary>
        private Address companyAddress;

        private readonly IAsyncCommand countryPickerCommand;

        private readonly IAsyncCommand phoneCountryPickerCommand;

        private readonly IAsyncCommand selectStateCommand;

        private readonly IAsyncCommand updateCommand;

        private readonly IAsyncCommand selectStartTimeCommand;

        private readonly IAsyncCommand<string> validatePhoneNumberCommand;

        #endregion Private Fields

        #region Ctor

        public EditCardPageViewModel(IBaseService baseService, IDependencyWrapper<EditCardPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            this.paymentRemoteService = dependencyWrapper.Get<IPaymentRemoteService>();
            this.dateTimePickerDialog = dependencyWrapper.Get<IDateTimePickerDialog>();
            this.contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            this.profileRemoteService = dependencyWrapper.Get<IProfileRemoteService>();
            this.multiplePropertyObserver = dependencyWrapper.Get<IMultiplePropertyObserver>();
            this.countryManager = dependencyWrapper.Get<ICountryManager>();
            this.stateManager = dependencyWrapper.Get<IStateManager>();
            this.phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            this.companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            this.billingAddressManager = dependencyWrapper.Get<IBillingAddressManager>();
            this.accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            this.uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();

            // Each manager is initialised with this view model before its other members are used
            // below.
            this.countryManager.Init(this);
            this.StateManager.Init(this);
            this.PhoneNumberManager.Init(this);

            // Phone and billing address validations call back OnFormValueChanged, which
            // re-evaluates the update command on the main thread.
            this.PhoneNumberManager.SetGeneralValidationAction(this.OnFormValueChanged);
            this.BillingAddressManager.SetUpInitialBillingAddressValidations((sender, e) => this.OnFormValueChanged(), this.OnFormValueChanged);

            // The card holder name is mandatory and shows a translated error when empty.
            this.NameOnCard = new Validatable<string>();
            this.NameOnCard.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = this.Translator[EditCardPageLabelTranslations.AccountsBillingAndPaymentsNameOnCardMandatoryError]
            });

            // The billing phone is optional here: IsBillingAddressFormValid rejects a phone number
            // only when it is filled in and invalid.
            this.PhoneNumberManager.RemovePrimaryPhoneNumberValidation();

            // Commands
            this.countryPickerCommand = new CustomAsyncCommand(this.OnSelectCountryAsync, () => this.CanExecuteCountryPickerCommand);
            // The three picker commands share the busy-based CanExecute, so no picker can open
            // while a request runs.
            this.phoneCountryPickerCommand = new CustomAsyncCommand(this.OnSelectPhoneCountryAsync, () => this.CanExecuteCountryPickerCommand);
            this.selectStateCommand = new CustomAsyncCommand(this.OnSelectStateAsync, () => this.CanExecuteCountryPickerCommand);
            // Phone validation only runs when the argument is a non-empty string.
            this.validatePhoneNumberCommand = new CustomAsyncCommand<string>(this.OnValidatePhoneNumberAsync, this.CanExecuteValidatePhoneNumberCommand);
            this.updateCommand = new CustomAsyncCommand(this.OnUpdateAsync, () => this.CanExecuteUpdateCommand);
            // The expiry picker has no CanExecute guard and can open while busy.
            this.selectStartTimeCommand = new CustomAsyncCommand(this.OnSelectStartTimeAsync);
        }

        #endregion Ctor

        #region Public Commands

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command that is executed via the method: <see cref="OnSelectCountryAsync"/>.
        /// </summary>
        public IAsyncCommand CountryPickerCommand => this.countryPickerCommand;

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command that is executed via the method: <see cref="OnSelectPhoneCountryAsync"/>.
        /// </summary>
        public IAsyncCommand PhoneCountryPickerCommand => this.phoneCountryPickerCommand;

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command that is executed via the method: <see cref="OnSelectStateAsync"/>.
        /// </summary>
        public IAsyncCommand SelectStateCommand => this.selectStateCommand;

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command for loading the states.
        /// </summary>
        public IAsyncCommand LoadStatesCommand { get; }

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command that is executed via the method: <see cref="OnUpdateAsync"/>.
        /// </summary>
        public IAsyncCommand UpdateCommand => this.updateCommand;

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> instance representing the bindable command that is executed via the method: <see cref="OnSelectStartTimeAsync"/>.
        /// </summary>
        public IAsyncCommand SelectStartTimeCommand => this.selectStartTimeCommand;

        /// <summary>
        /// Gets the <see cref="IAsyncCommand{T}"/> instance representing the bindable command that is executed via the method: <see cref="OnValidatePhoneNumberAsync(string)"/>.
        /// </summary>
        public IAsyncCommand<string> ValidatePhoneNumberCommand => this.validatePhoneNumberCommand;

        #endregion Public Commands

        #region CanExecute Methods

        /// <summary>
        /// Gets a value indicating whether the command: <see cref="CountryPickerCommand"/> and <see cref="PhoneCountryPickerCommand"/> can be executed.
        /// </summary>
        public bool CanExecuteCountryPickerCommand => !this.IsBusy;

        /// <summary>
        /// Gets a value indicating whether the individual country value can be changed or not.
        /// </summary>
        public bool CanChangeCountry => this.countryManager.HasCountries;

        /// <summary>
        /// Gets a value indicating whether the command: <see cref="UpdateCommand"/> can be executed.
        /// </summary>
        public bool CanExecuteUpdateCommand => this.CanUpdate();

        /// <summary>
        /// Determines whether this instance can execute validate phone number command.
        /// </summary>
        /// <param name="arg">The argument.</param>
        /// <returns>
        ///   <c>true</c> if this instance can execute validate phone number command; otherwise, <c>false</c>.
        /// </returns>
        public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string);

        /// <summary>
        /// Gets a value indicating whether the country has mandatory post code.
        /// </summary>
        public bool HasMandatoryPostCode => true;

        #endregion CanExecute Methods

        /// <summary>
        /// Read from the remote UI configuration on each access; InitializeAwareAsync raises its
        /// change notification once the card is known.
        /// </summary>
        public bool IsPersonalPaymentCardsEnabled => this.uiConfigurationRemoteService.UiConfiguration.IsPersonalPaymentCardsEnabled;

        #region Bindable Properties

        /// <summary>
        /// Gets or sets the selected country.
        /// </summary>
        public Country SelectedCountry
        {
            get => this.selectedCountry;
            set
            {
                // If the phone country still mirrors the previous billing country and the user has
                // not picked one explicitly, it follows the new value. Example: billing and phone
                // both country A, the user selects B, so the phone country becomes B as well.
                if (PhoneNumberManager.PhonePrimaryCountry is Country phonePrimaryCountry && phonePrimaryCountry == this.selectedCountry && !this.isPhoneCountrySelected)
                {
                    PhoneNumberManager.PhonePrimaryCountry = value;
                }
                // When the billing country really changes and both a phone number and a phone
                // country are present, the number is revalidated, because the phone country may
                // just have changed above.
                if (value != this.selectedCountry && !string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary?.Value) && PhoneNumberManager.PhonePrimaryCountry != null)
                {
                    this.ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
                }
                // The new value is stored only after the phone country has been compared with the
                // old selectedCountry above.
                _ = this.SetProperty(ref this.selectedCountry, value);
                this.OnPropertyChanged(nameof(this.CanChangeCountry));
                // The state manager is given the new country, and update is re-evaluated because
                // mandatory state and the change check both depend on the country.
                this.StateManager.SetCountyBasedOnCountryCode(this.selectedCountry);
                this.UpdateCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the name of the card's holder.
        /// </summary>
        public Validatable<string> NameOnCard
        {
            get => this.nameOnCard;
            set => _ = this.SetProperty(ref this.nameOnCard, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the company address is used as billing address.
        /// </summary>
        public bool UseCompanyAddress
        {
            get => this.useCompanyAddress;
            set
            {
                // Switching address source changes which validation CanUpdate applies, so the
                // update command is re-evaluated.
                _ = this.SetProperty(ref this.useCompanyAddress, value);
                this.UpdateCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets or sets the company address.
        /// </summary>
        public Address CompanyAddress
        {
            get => this.companyAddress;
            set => _ = this.SetProperty(ref this.companyAddress, value);
        }

        /// <summary>
        /// Gets or sets the Card.
        /// </summary>
        public PaymentItemViewModel Card
        {
            get => this.card;
            set => _ = this.SetProperty(ref this.card, value);
        }

        /// <summary>
        /// Gets or sets the agreement text shown for the primary card.
        /// </summary>
        public string PrimaryAgreementText
        {
            get => this.primaryAgreementText;
            set => _ = this.SetProperty(ref this.primaryAgreementText, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the card is the primary one.
        /// </summary>
        public bool IsPrimary
        {
            get => this.isPrimary;
            set => _ = this.SetProperty(ref this.isPrimary, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether is default payment method.
        /// </summary>
        public bool IsDefaultPaymentMethod
        {
            get => this.isDefaultPaymentMethod;
            set => _ = this.SetProperty(ref this.isDefaultPaymentMethod, value);
        }

        /// <summary>
        /// Gets a value indicating whether the primary flag can be changed.
        /// </summary>
        public bool CanChangePrimary => this.Card is not null && (this.Card.IsPersonal || (!this.Card.IsDefault && !this.Card.IsPersonal));

        public IPhoneNumberManager PhoneNumberManager => phoneNumberManager;

        public IStateManager StateManager => stateManager;

        public IBillingAddressManager BillingAddressManager => billingAddressManager;

        #endregion Bindable Properties

        #region Initialize Aware Lifecycle Methods

        /// <inheritdoc/>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Returning to this page from a later one keeps the current edits instead of reloading
            // them from the card.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
                return;

            navigationParameters.TryGetValue(NavigationParameterConstants.PaymentItemViewModel, out this.card);

            // The card field was written directly by TryGetValue, bypassing the Card setter, so
            // its change notification is raised by hand.
            OnPropertyChanged(nameof(Card));
            OnPropertyChanged(nameof(IsPersonalPaymentCardsEnabled));
            // Both calls read Card, so they must follow the assignment above.
            UpdatePrimaryAgreementText();
            PopulateFormValues();
        }

        #endregion Initialize Aware Lifecycle Methods

        #region Navigation Lifecycle Methods

        /// <inheritdoc/>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // On back navigation the data is already loaded, so only the loader is hidden.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                HideLoader();
                return;
            }

            // Countries load first, because the company address, LoadCountriesAsync and the
            // default-country lookups all search countryManager.Countries.
            await FetchCountriesAsync(cancellationToken);

            await GetMyAccountAsync(cancellationToken);

            // Country selection, state loading and the snapshot run on the main thread, since they
            // change bound properties.
            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                await LoadCountriesAsync(cancellationToken);

                // States load only once a billing country is known; the card's stored state is
                // applied after that list exists.
                if (this.SelectedCountry != null)
                {
                    await this.StateManager.LoadStates(this.SelectedCountry, cancellationToken);
                    SetupPhoneNumberAndCountryFields();
                }

                // The snapshot is taken last, after every field holds its loaded value, so loading
                // itself never counts as an edit.
                SetupInitialData();
            });

            HideLoader();
        }

        /// <inheritdoc/>
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (this.isLeaveConfirmationOpen)
                return false;

            if (this.isNavigatingBackAfterUpdate)
                return true;

            // Only back navigation and tab switches can prompt; other navigation modes fall
            // through to the base decision.
            if (navigationParameters?.NavigationMode == NavigationMode.Back || navigationParameters?.NavigationMode == NavigationMode.TabSelection)
            {
                if (!HasFormValuesChanged())
                    return true;

                NavigationParameters parameters = new()
                {
                    [NavigationParameterConstants.Message] = Translator[LeaveConfirmationPopoutLabelTranslations.LeaveConfirmationPopupNavigationBackMessage]
                };

                // The flag is set before awaiting the popup and cleared afterwards, whatever the
                // answer; the answer decides whether navigation proceeds.
                this.isLeaveConfirmationOpen = true;
                bool leave = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);

                this.isLeaveConfirmationOpen = false;

                return leave;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        #endregion Navigation Lifecycle Methods

        #region Disposable Implementation

        /// <inheritdoc/>
        public override void Destroy()
        {
            base.Destroy();

            // Removes the observer subscriptions registered in SetupInitialData, then releases the
            // managers.
            this.multiplePropertyObserver.Clear();

            this.PhoneNumberManager.Destroy();
            this.countryManager.Destroy();
            this.BillingAddressManager.Destroy();
        }

        #endregion Disposable Implementation

        #region Private Lifecycle Methods

        /// <summary>
        /// Compares the current form with the snapshot field by field and returns true on the first
        /// difference; before the snapshot exists it reports no change.
        /// </summary>
        private bool HasFormValuesChanged()
        {
            if (!this.isInitialDataSet)
                return false;

            if (this.SelectedCountry != this.initialSelectedCountry)
                return true;

            if (this.IsPrimary != this.initialIsPrimary)
                return true;

            // Expiry is compared through MonthYearEquals; a null initial expiry makes the whole
            // expression null, which is not true, so the form counts as changed.
            if (this.initialExpiredDate?.MonthYearEquals(this.Card.ExpiredDate.Value) != true)
                return true;

            if (this.NameOnCard.Value != this.initialNameOnCard)
                return true;

            // The billing address manager compares its own fields with the address it recorded in
            // SetupBillingAddressInitialData.
            if (this.BillingAddressManager.InitalBillingAddressHasChanged(this.SelectedCountry))
                return true;

            if (this.StateManager.County != this.initialCounty)
                return true;

            if (this.PhoneNumberManager.PhonePrimaryCountry != this.initialPhoneCountry)
                return true;

            // The phone text is compared with the value recorded by ValidatePhoneNumberAsync, not
            // with the raw text on the card.
            if (this.PhoneNumberManager.PhonePrimary.Value != this.initialPhoneNumber || this.PhoneNumberManager.PhonePrimary.Value.IsNullOrEmpty() != this.initialPhoneNumber.IsNullOrEmpty())
                return true;

            return false;
        }

        /// <summary>
        /// Fallback source for the default country: the contact address ISO code is looked up in
        /// the loaded countries and, on a match, becomes both billing and phone country. With no
        /// match nothing changes, but the response is still returned.
        /// </summary>
        private async Task<ResponseData> GetMyContactAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<Models.Models.Contacts.Contact> contact = await this.contactRemoteService.GetMyContact(cancellationToken);

            if (contact.IsSuccessful && contact.Data != null)
            {
                Country country = this.countryManager.Countries.FirstOrDefault(item => item.IsoCodeThreeLetter == contact.Data.Address.CountryIsoCode);
                if (country == null) return contact;
                this.SelectedCountry = country;
                this.PhoneNumberManager.PhonePrimaryCountry = country;
            }

            return contact;
        }

        /// <summary>
        /// Works like GetMyContactAsync but uses the profile's country ISO code;
        /// SetDefaultCountryAsync only calls it while no billing country is set.
        /// </summary>
        private async Task<ResponseData> GetMyProfileAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<Models.Models.Profile.Profile> profileResult = await this.profileRemoteService.GetMyProfile(cancellationToken);

            if (profileResult.IsSuccessful && profileResult.Data != null)
            {
                Country country = this.countryManager.Countries.FirstOrDefault(item => item.IsoCodeThreeLetter == profileResult.Data.CountryIsoCode);
                if (country == null) return profileResult;
                this.SelectedCountry = country;
                this.PhoneNumberManager.PhonePrimaryCountry = country;
            }

            return profileResult;
        }

        /// <summary>
        /// On success the account's billing address becomes the company address. Its Country is set
        /// to the name of the loaded country with the matching three-letter code, or to null when
        /// nothing matches or the list is null.
        /// </summary>
        private async Task<ResponseData> GetMyAccountAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<Models.Models.Accounts.Account> account = await ProcessRequest(() => this.accountRemoteService.GetMyAccount(cancellationToken));

            if (account.IsSuccessful)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    this.CompanyAddress = account.Data.BillingAddress;
                    this.CompanyAddress.Country = this.countryManager.Countries?.FirstOrDefault(l => l.IsoCodeThreeLetter == this.CompanyAddress.CountryIsoCode)?.Name;
                });
            }

            return account;
        }

        /// <summary>
        /// Records the starting values and registers observers. Changes in validity of the address,
        /// name and phone fields, in the card's expiry, and in the listed property names on this
        /// view model all re-evaluate the update command.
        /// </summary>
        private void SetupInitialData()
        {
            this.initialNameOnCard = this.NameOnCard.Value;
            this.initialExpiredDate = this.Card.ExpiredDate;
            this.initialPhoneCountry = this.PhoneNumberManager.PhonePrimaryCountry;
            this.initialCounty = this.StateManager.County;
            this.initialSelectedCountry = this.SelectedCountry;
            this.initialIsPrimary = this.IsPrimary;
            this.isInitialDataSet = true;

            this.multiplePropertyObserver.AddSource(this.BillingAddressManager.BillingAddressLine1, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(Validatable<string>.IsValid) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this.BillingAddressManager.City, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(Validatable<string>.IsValid) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this.BillingAddressManager.Postcode, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(Validatable<string>.IsValid) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this.NameOnCard, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(Validatable<string>.IsValid) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this.PhoneNumberManager.PhonePrimary, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(Validatable<string>.IsValid) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this.Card, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(PaymentItemViewModel.ExpiredDate) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
            this.multiplePropertyObserver.AddSource(this, new MultiplePropertyObserverInfo { PropertyNames = new List<string> { nameof(SelectedCountry), nameof(StateManager.County), nameof(PhoneNumberManager.PhonePrimaryCountry), nameof(IsPrimary) }, OnPropertyChangedAction = this.OnMultipleValuesChanged });
        }

        private void PopulateFormValues()
        {
            // Personal cards take their primary flag, other cards their default flag. Example: a
            // non-personal card with IsDefault true and IsPrimary false starts with the primary
            // switch on.
            this.IsPrimary = this.Card.IsPersonal ? this.Card.IsPrimary : this.Card.IsDefault;
            this.IsDefaultPaymentMethod = this.IsPrimary;
            this.NameOnCard.Value = this.Card.CardHolderName;

            // Without a stored billing address, the address fields and the phone stay empty.
            if (this.Card.BillingAddressInfo?.BillingAddress is null)
                return;

            this.BillingAddressManager.PopulateBillingAddressFields(this.Card.BillingAddressInfo.BillingAddress);
            this.BillingAddressManager.SetupBillingAddressInitialData(this.Card.BillingAddressInfo.BillingAddress);
            // Only the phone text is set here; LoadCountriesAsync resolves its country once the
            // countries are loaded.
            this.PhoneNumberManager.PhonePrimary.Value = this.Card.BillingAddressInfo.PhoneNumber?.TelephoneNumber;
        }

        private async Task FetchCountriesAsync(CancellationToken cancellationToken = default)
        {
            await this.countryManager.LoadCountries(cancellationToken);

            // CanChangeCountry depends on whether countries exist, so it is announced again on the
            // main thread after loading.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => this.OnPropertyChanged(nameof(this.CanChangeCountry)));
        }

        private async Task LoadCountriesAsync(CancellationToken cancellationToken = default)
        {
            // If loading failed, no country is selected here, so SelectedCountry stays null and
            // OnNavigatedToAsync skips state loading.
            if (this.countryManager.CountriesLoadingFailed)
                return;

            // Billing and phone countries come from the card's stored ISO codes; each is null when
            // the card has no such code or the code matches no loaded country.
            this.SelectedCountry = this.countryManager.Countries.FirstOrDefault(l => l.IsoCodeThreeLetter == Card.BillingAddressInfo?.BillingAddress?.CountryIsoCode);
            this.PhoneNumberManager.PhonePrimaryCountry = this.countryManager.Countries.FirstOrDefault(l => l.IsoCodeThreeLetter == Card.BillingAddressInfo?.PhoneNumber?.CountryIsoCode);
            // If either country is missing, defaults are filled in; a billing country that was
            // found is then copied to the phone country as well.
            if (this.PhoneNumberManager.PhonePrimaryCountry is null || this.SelectedCountry is null)
            {
                await this.SetDefaultCountryAsync(cancellationToken);
            }

            // The card's stored phone goes through the phone manager last, which also records
            // initialPhoneNumber for the change check.
            await this.ValidatePhoneNumberAsync(this.Card.BillingAddressInfo?.PhoneNumber, cancellationToken);
        }

        /// <summary>
        /// Fills missing countries in order: an already chosen billing country is copied to the
        /// phone country. Otherwise the contact address is tried (only with the view-my-contact
        /// permission), then the profile country, then the first loaded country. Example: no
        /// permission and a profile code that matches nothing gives both fields the first country
        /// in the list, or null if the list is empty.
        /// </summary>
        private async Task SetDefaultCountryAsync(CancellationToken cancellationToken = default)
        {
            if (this.selectedCountry != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    this.PhoneNumberManager.PhonePrimaryCountry = this.selectedCountry;
                });
                return;
            }

            if (this.UserContext.HasPermission(PermissionConstants.ViewMyContact))
            {
                await ProcessRequest(() => this.GetMyContactAsync(cancellationToken));
            }

            if (this.SelectedCountry == null)
            {
                await ProcessRequest(() => this.GetMyProfileAsync(cancellationToken));
            }

            if (this.SelectedCountry == null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    this.SelectedCountry = this.countryManager.Countries.FirstOrDefault();
                    this.PhoneNumberManager.PhonePrimaryCountry = this.SelectedCountry;
                });
            }
        }

        /// <summary>
        /// Applies the card's stored state ID after states for the selected country are loaded;
        /// cards without a billing address leave the state manager unchanged.
        /// </summary>
        private void SetupPhoneNumberAndCountryFields()
        {
            if (this.Card.BillingAddressInfo?.BillingAddress is null)
                return;

            this.StateManager.PopulateCounty(this.Card.BillingAddressInfo.BillingAddress.CountyStateProvinceId);
        }

        /// <summary>
        /// Builds the address part of the edit request. With UseCompanyAddress the company address
        /// object itself is sent; otherwise a new address is filled from the typed fields, the
        /// selected country and the chosen state. The phone comes from the phone manager in both
        /// cases.
        /// </summary>
        private CardBillingAddressInfo GetBillingAddresss()
        {
            CardBillingAddressInfo request = new CardBillingAddressInfo();
            Address address = new Address();

            if (this.UseCompanyAddress)
            {
                address = this.CompanyAddress;
            }
            else
            {
                address.AddressLine1 = this.BillingAddressManager.BillingAddressLine1.Value;
                address.AddressLine2 = this.BillingAddressManager.BillingAddressLine2;
                address.AddressLine3 = this.BillingAddressManager.BillingAddressLine3;
                address.City = this.BillingAddressManager.City.Value;
                // SelectedCountry is dereferenced here; IsBillingAddressFormValid keeps update
                // disabled while it is null.
                address.Country = this.SelectedCountry.Name;
                address.CountryIsoCode = this.SelectedCountry.IsoCodeThreeLetter;
                address.CountyStateProvince = this.StateManager.County?.StateName;
                // The state ID is written as an invariant-culture string; with no state chosen,
                // both state fields are null.
                address.CountyStateProvinceId = this.StateManager.County?.Id.ToString(CultureInfo.InvariantCulture);
                address.Postcode = this.BillingAddressManager.Postcode.Value;
            }

            request.PhoneNumber = PhoneNumberManager.PhonePrimary.GetPhoneNumberForUpdate(PhoneNumberManager.PhonePrimaryCountry);
            request.BillingAddress = address;

            return request;
        }

        private async Task OnSelectCountryAsync()
        {
            // The picker calls back with the chosen country; the setter first adjusts the phone
            // country and revalidates, then the states for the new country are loaded.
            CustomAsyncCommand<Country> command = new(async country =>
            {
                this.SelectedCountry = country;
                await this.StateManager.LoadStates(this.SelectedCountry, default);
            });
            await this.companyPickerService.SelectCountry(this.countryManager, this.SelectedCountry, command);
        }

        private async Task OnSelectPhoneCountryAsync()
        {
            // Picking a phone country marks it as chosen by the user, which stops it from
            // following the billing country, then revalidates the typed number; this picker also
            // lists dial codes.
            CustomAsyncCommand<Country> command = new(country =>
            {
                this.PhoneNumberManager.PhonePrimaryCountry = country;
                this.isPhoneCountrySelected = true;
                this.ValidatePhoneNumberCommand.Execute(this.PhoneNumberManager.PhonePrimary.Value);
                return Task.CompletedTask;
            });
            await this.companyPickerService.SelectCountry(this.countryManager, this.PhoneNumberManager.PhonePrimaryCountry, command, showDialCodes: true);
        }

        private void UpdatePrimaryAgreementText()
        {
            // Personal cards get one agreement text and other cards another; the text is sent with
            // the update request.
            this.PrimaryAgreementText = this.Card.IsPersonal ? this.Translator[EditCardPageLabelTranslations.EditCardPageAgreementSelfText] : this.Translator[EditCardPageLabelTranslations.EditCardPageAgreementOwnText];
        }

        private async Task OnUpdateAsync()
        {
            // The request is built from the current form before the loader shows; expiry and card
            // ID come from the Card object itself.
            EditPaymentCardRequest editPaymentCardRequest = new()
            {
                CardBillingAddress = GetBillingAddresss(),
                CardExpiry = Card.ExpiredDate,
                CardHolder = NameOnCard.Value,
                CardId = Card.Id,
                IsPrimary = IsPrimary,
                IsCompanyCard = Card.IsCompanyCard,
                AgreementText = PrimaryAgreementText
            };
            ShowLoader();
            var response = await ProcessRequest(
                () => paymentRemoteService.EditPaymentCard(editPaymentCardRequest));

            HideLoader();

            if (response.IsSuccessful)
            {
                // The flag lets CanNavigateFromAsync skip the unsaved-changes prompt for this
                // navigation only; it is cleared afterwards and the success toast follows. An
                // unsuccessful response leaves the page open with the loader hidden.
                this.isNavigatingBackAfterUpdate = true;
                await NavigationService.NavigateBackAsync(new NavigationParameters()
                {
                    { NavigationParameterConstants.PaymentResponse, response.Data }
                });

                this.isNavigatingBackAfterUpdate = false;
                ToastService.Success(null, this.Translator[FlexiDesksCardManagementModalTranslations.CardManagementUpdateSuccessfulMessage]);
            }
        }

        private async Task OnSelectStateAsync()
        {
            // After a state is picked, update is re-evaluated, since a mandatory state may now be
            // present.
            CustomAsyncCommand<State> command = new(state =>
            {
                this.StateManager.County = state;
                this.UpdateCommand.RaiseCanExecuteChanged();
                return Task.CompletedTask;
            });
            // The picker shows the states for the selected country and starts at the current
            // choice.
            await this.companyPickerService.SelectState(this.countryManager, SelectedCountry, this.StateManager.County, this.StateManager.StatePickerLabelTranslation, command);
        }

        private async Task OnValidatePhoneNumberAsync(string phoneNumber)
        {
            // Validates the typed primary phone through the manager; the bound command passes in
            // the field's text.
            await this.PhoneNumberManager.ValidatePhonePrimaryNumber(phoneNumber);
        }

        private async Task ValidatePhoneNumberAsync(PhoneNumber value, CancellationToken cancellationToken = default)
        {
            // Hands the card's stored phone, its ISO code and the loaded countries to the phone
            // manager. A non-null returned string becomes the initial phone number, so the loaded
            // number is not counted as an edit; otherwise initialPhoneNumber keeps its value.
            string phoneNumber = await this.PhoneNumberManager.SetPhonePrimary(value, value?.CountryIsoCode, null, this.countryManager.Countries, true, cancellationToken);
            if (phoneNumber != null)
            {
                this.initialPhoneNumber = phoneNumber;
            }
        }

        #endregion Private Lifecycle Methods

        /// <summary>
        /// Busy blocks update. Otherwise the company-address path only needs an address and an
        /// acceptable phone, while the own-address path needs full validation and a change from the
        /// snapshot.
        /// </summary>
        private bool CanUpdate()
        {
            if (this.IsBusy)
                return false;

            if (this.UseCompanyAddress)
                return this.IsCompanyAddressFormValid();

            return this.IsBillingAddressFormValid();
        }

        private bool IsBillingAddressFormValid()
        {
            // Checks run in order and the first failure disables update.
            if (this.NameOnCard.IsNullOrInvalid())
                return false;

            if (!this.Card.ExpiredDate.HasValue)
                return false;

            if (!this.BillingAddressManager.MandatoryBillingAddressFieldsAreValid)
                return false;

            // An empty phone passes; a phone that is filled in must be valid.
            if (this.PhoneNumberManager.PhonePrimary != null && !this.PhoneNumberManager.PhonePrimary.Value.IsNullOrEmpty() && !this.PhoneNumberManager.PhonePrimary.IsValid)
                return false;

            if (this.SelectedCountry == null)
                return false;

            // A state is required only when the selected country's options mark it as mandatory.
            if (this.SelectedCountry.Options.IsStateMandatory && this.StateManager.County == null)
                return false;

            // A valid but unchanged form still cannot be submitted.
            if (!this.HasFormValuesChanged())
                return false;

            return true;
        }

        private bool IsCompanyAddressFormValid()
        {
            // Needs a loaded company address, and the phone passes when it is absent, valid or
            // empty. Example: empty phone text with IsValid false still passes through the second
            // operand. Unlike the own-address path, no change from the snapshot is required.
            return this.CompanyAddress != null
                && (!(this.PhoneNumberManager.PhonePrimary != null && !this.PhoneNumberManager.PhonePrimary.IsValid) || this.PhoneNumberManager.PhonePrimary.Value.IsNullOrEmpty());
        }

        private void OnMultipleValuesChanged(MultiplePropertyObserverInfo sourceProperty, string propertyName)
        {
            // Every observed change only re-evaluates the update command; the source and the
            // property name are ignored.
            this.UpdateCommand.RaiseCanExecuteChanged();
        }

        private async Task OnSelectStartTimeAsync()
        {
            // Opens a month-year picker that starts at the card's expiry, or at now when it has
            // none, and allows dates from now onward.
            DateTime? pickedDate = await this.dateTimePickerDialog.PickMonthYearDate(this.Translator[EditCardPageLabelTranslations.MonthYearPickerPageHeaderName], this.Translator[EditCardPageLabelTranslations.MonthYearPickerPageButtonName], this.Card.ExpiredDate ?? DateTime.Now, DateTime.Now, DateTime.MaxValue);

            if (pickedDate.HasValue)
            {
                // The chosen date is written onto the Card object; the observer registered in
                // SetupInitialData and the explicit call below both re-evaluate update. When no
                // date comes back, the expiry is unchanged.
                this.Card.ExpiredDate = pickedDate;
                this.UpdateCommand.RaiseCanExecuteChanged();
            }
        }

        private void OnFormValueChanged()
        {
            // Queues the re-evaluation on the main thread without awaiting it, so the managers'
            // validation callbacks return immediately.
            DeviceExtensions.InvokeOnMainThreadAndForget(() => this.UpdateCommand.RaiseCanExecuteChanged());
        }
    }
}
