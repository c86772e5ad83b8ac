/*
 * Backs a profile-editing page that loads the user's contact, lets them edit it and saves it back
 * through the contact remote service. On forward navigation it loads countries and titles in
 * parallel, then fills the form from the server contact and keeps each loaded value in an
 * `_initial*` snapshot. The Next command is enabled only when the page is not busy, every
 * validation check passes and at least one field differs from that snapshot. A successful save
 * sets a flag so the following back navigation is not stopped. Leaving by back or tab selection
 * with unsaved edits shows a confirmation popup first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    public sealed class UpdateProfilePageViewModel : BaseUserProfileViewModel
    {
        private readonly ITitleManager _titleManager;
        private readonly ITitlePickerService _titlePickerService;
        private readonly IContactRemoteService _contactRemoteService;
        /// <summary>
        /// Set after a successful save so CanNavigateFromAsync lets the NavigateBackAsync in
        /// ExecuteNextCommand through without asking about unsaved changes.
        /// </summary>
        private bool _isAccountUpdated;
        /// <summary>
        /// True while the leave-confirmation popup is awaited; other navigation attempts made
        /// meanwhile are refused, so a second popup cannot open on top.
        /// </summary>
        private bool _isPopupActivated;
        /// <summary>
        /// The `_initial*` fields are the snapshot that AccountHasChanged compares with `!=`; the
        /// title, country and state values are taken from the same objects later assigned to the
        /// form, so an untouched form compares equal.
        /// </summary>
        private Title _initialTitle;
        private string _initialFirstName;
        private string _initialLastName;
        private Country _initialBillingCountry;
        private State _initialBillingState;
        private string _initialPrimaryPhoneNumber;
        private Country _initialPrimaryPhoneNumberCountry;
        private string _initialSecondaryPhoneNumber;
        private Country _initialSecondaryPhoneNumberCountry;
        private Title _selectedTitle;

        public UpdateProfilePageViewModel(IBaseService baseService, ITitleManager titleManager, ITitlePickerService titlePickerService, IContactRemoteService contactRemoteService, IDependencyWrapper<BaseUserProfileViewModel> dependencyWrapper) : base(
            baseService, dependencyWrapper)
        {
            _titleManager = titleManager;
            _titlePickerService = titlePickerService;
            _contactRemoteService = contactRemoteService;
            // Paired with `_titleManager.Destroy()` in Destroy.
            _titleManager.Init(this);
            // Next is gated by CanExecuteDoneCommand, which is re-evaluated through
            // NextCommandValidationOnChanged, RaiseCanExecuteChanged and the property notification
            // raised after loading.
            NextCommand = new CustomAsyncCommand(ExecuteNextCommand, () => CanExecuteDoneCommand);
            ChooseTitleCommand = new CustomAsyncCommand(ExecuteChooseTitle);
            SelectCountryCommand = new CustomAsyncCommand(ExecuteSelectCountryCommand);
            SelectStateCommand = new CustomAsyncCommand(ExecuteSelectStateCommand, () => CanExecuteCommand);
            PhonePrimaryPickerCommand = new CustomAsyncCommand(ExecutePhonePrimaryPickerCommand, () => CanExecuteCommand);
            PhoneSecondaryPickerCommand = new CustomAsyncCommand(ExecutePhoneSecondaryPickerCommand, () => CanExecuteCommand);
            ValidatePrimaryPhoneNumberCommand =
                new CustomAsyncCommand<string>(ExecuteValidatePrimaryPhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);
            ValidateSecondaryPhoneNumberCommand =
                new CustomAsyncCommand<string>(ExecuteValidateSecondaryPhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);
        }

        /// <summary>
        /// Right after loading an unedited but valid profile this is false, because
        /// AccountHasChanged is false until a field differs from the snapshot.
        /// </summary>
        public bool CanExecuteDoneCommand => (!IsBusy && CanExecuteValidationChecks() && AccountHasChanged());

        public Title SelectedTitle
        {
            get => _selectedTitle;
            set => SetProperty(ref _selectedTitle, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Paired with the HideLoader call at the end of OnNavigatedToAsync, which runs whether
            // or not data was reloaded.
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Skipped on Back, so values entered before navigating forward are kept instead of
            // being replaced by a fresh server copy and a new snapshot.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                // HandleInitialDataSetting must wait for both lists, because it looks up the
                // contact's title and country in them; with no countries loaded it skips the
                // address state and phone setup.
                await Task.WhenAll(HandleLoadCountries(cancellationToken), HandleLoadTitles(cancellationToken));
                await HandleInitialDataSetting(cancellationToken);
            }

            HideLoader(false);
            // Raised after the snapshot is in place so the bound Done state is recomputed against
            // it.
            OnPropertyChanged(nameof(CanExecuteDoneCommand));
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Checked first: after a save AccountHasChanged can still be true, and without this
            // the post-save back navigation would show the popup.
            if (_isAccountUpdated)
            {
                return true;
            }

            if (_isPopupActivated)
            {
                return false;
            }
            
            // `or` binds tighter than `&&`, so this reads (Back or TabSelection) and changed; a
            // null parameter set does not match and falls to the base check.
            if (navigationParameters?.NavigationMode is NavigationMode.Back or NavigationMode.TabSelection && AccountHasChanged())
            {
                _isPopupActivated = true;
                
                INavigationParameters messageDataNavigationParameter = new NavigationParameters
                {
                    {NavigationParameterKeyLibrary.MessageData, Translator[Copy.AreYouSureYouWantCloseScreenKey]}
                };

                bool isLeaveConfirmed = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(messageDataNavigationParameter);
                // Cleared once the popup returns, so a later navigation attempt can ask again.
                _isPopupActivated = false;
                
                return isLeaveConfirmed;
            }
            else
            {
                return await base.CanNavigateFromAsync(navigationParameters);
            }
        }

        public Xamarin.CommunityToolkit.ObjectModel.IAsyncCommand ChooseTitleCommand { get; }
        
        public override void Destroy()
        {
            base.Destroy();
            _titleManager.Destroy();
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // IsBusy is part of CanExecuteDoneCommand, so the Next state is refreshed on every
            // busy change.
            NextCommandValidationOnChanged();
        }
        
        private bool CanExecuteValidationChecks()
        {
            // Every check must hold. A state is required only when the selected country's options
            // mark it mandatory; the secondary phone is checked through
            // CheckSecondPhoneNumberValidity with its own IsValid flag.
            return FirstName.IsValid &&
                   LastName.IsValid &&
                   Email.IsValid &&
                   SelectedCountry != null &&
                   BillingAddressManager.MandatoryBillingAddressFieldsAreValid &&
                   PhoneNumberManager.PhonePrimary.IsValid &&
                   PhoneNumberManager.PhoneSecondary.Value.CheckSecondPhoneNumberValidity(PhoneNumberManager.PhoneSecondary.IsValid) &&
                   (SelectedCountry?.Options.IsStateMandatory != true || StateManager.County != null);
        }

        private bool AccountHasChanged()
        {
            // Compares current values, not edit history: changing the first name from "Ann" to
            // "Anna" and back to "Ann" counts as no change. Email tracks its own baseline through
            // InitValue and HasChange.
            return
                SelectedTitle != _initialTitle ||
                FirstName.Value != _initialFirstName ||
                LastName.Value != _initialLastName ||
                Email.HasChange ||
                SelectedCountry != _initialBillingCountry ||
                BillingAddressManager.InitalBillingAddressHasChanged(SelectedCountry) ||
                StateManager.County != _initialBillingState ||
                PhoneNumberManager.PhonePrimaryCountry != _initialPrimaryPhoneNumberCountry ||
                PhoneNumberManager.PhonePrimary.Value != _initialPrimaryPhoneNumber ||
                PhoneNumberManager.PhoneSecondaryCountry != _initialSecondaryPhoneNumberCountry ||
                PhoneNumberManager.PhoneSecondary.Value != _initialSecondaryPhoneNumber;
        }
        
        private async Task ExecuteNextCommand()
        {
            // The loader is hidden whether or not the update succeeds; on failure the page stays
            // open with the user's edits.
            ShowLoader(true);

            ResponseData<Contact> updateMyContactResponse = await ProcessRequest(() => UpdateMyContact());

            HideLoader(false);

            if (updateMyContactResponse.IsSuccessful)
            {
                // Set before navigating so CanNavigateFromAsync lets this back navigation through.
                _isAccountUpdated = true;
                // The shared user context takes the name returned by the server, not the one typed
                // in the form.
                UserContext.PersonalName = updateMyContactResponse.Data.PersonalName;
                await NavigationService.NavigateBackAsync(new NavigationParameters
                {
                    {NavigationParameterKeyLibrary.UpdatedContactData, true}
                });
                // The toast is shown after the back navigation has completed.
                ToastService.Success(null, Translator[Copy.YourProfileHasBeenSuccessfullyUpdatedKey]);
            }
        }

        private Task<ResponseData<Contact>> UpdateMyContact()
        {
            // SelectedCountry is dereferenced without a null check; Next can only run when
            // validation has confirmed it is set. The primary number is always sent as Mobile,
            // built from the dial code and the typed number; a null country gives a null dial
            // code, which string.Format renders as empty text.
            Contact updatedContact = new Contact
            {
                PersonalName = new PersonalName(FirstName.Value, LastName.Value, SelectedTitle?.Name),
                EmailAddress = Email.Value,
                Address = new Address
                {
                    CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                    AddressLine1 = BillingAddressManager.BillingAddressLine1.Value,
                    AddressLine2 = BillingAddressManager.BillingAddressLine2,
                    AddressLine3 = BillingAddressManager.BillingAddressLine3,
                    City = BillingAddressManager.City.Value,
                    CountyStateProvince = StateManager.County?.StateName,
                    CountyStateProvinceId = StateManager.County?.Id.ToString(),
                    Postcode = BillingAddressManager.Postcode.Value
                },
                PrimaryPhoneNumber = new PhoneNumber
                {
                    Type = PhoneNumberType.Mobile,
                    CountryIsoCode = PhoneNumberManager.PhonePrimaryCountry?.IsoCodeThreeLetter,
                    TelephoneNumber = string.Format(CultureInfo.InvariantCulture, DefaultConstants.FullTelephoneNumberFormat, PhoneNumberManager.PhonePrimaryCountry?.DialCode,
                        PhoneNumberManager.PhonePrimary.Value)
                }
            };

            // A secondary number is added only when text was entered; otherwise PhoneNumbers keeps
            // whatever value the Contact initializer gives it.
            if (!string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
            {
                updatedContact.PhoneNumbers = new List<PhoneNumber>
                {
                    new PhoneNumber
                    {
                        // The secondary number is always sent as Landline.
                        Type = PhoneNumberType.Landline,
                        CountryIsoCode = PhoneNumberManager.PhoneSecondaryCountry?.IsoCodeThreeLetter,
                        TelephoneNumber = string.Format(CultureInfo.InvariantCulture, DefaultConstants.FullTelephoneNumberFormat, PhoneNumberManager.PhoneSecondaryCountry?.DialCode,
                            PhoneNumberManager.PhoneSecondary.Value)
                    }
                };
            }

            return _contactRemoteService.UpdateMyContact(updatedContact);
        }

        private async Task HandleInitialDataSetting(CancellationToken cancellationToken = default)
        {
            // On a failed or empty response the form stays blank and every snapshot field stays
            // null.
            ResponseData<Contact> myContactResponse = await ProcessRequest(() => _contactRemoteService.GetMyContact(cancellationToken));

            if (myContactResponse is {IsSuccessful: true} && myContactResponse.Data != null)
            {
                Contact contact = myContactResponse.Data;
                // Matched by title name; the chained assignment puts the same instance in both the
                // snapshot and the selection, or null in both when no name matches.
                _initialTitle = SelectedTitle = _titleManager.Titles?.FirstOrDefault(t => t.Name == contact.PersonalName.Title);
                _initialFirstName = FirstName.Value = contact.PersonalName.FirstName;

                _initialLastName = LastName.Value = contact.PersonalName.LastName;

                Email.InitValue(contact.EmailAddress);

                // Fills the billing fields first, then records their baseline for
                // InitalBillingAddressHasChanged.
                BillingAddressManager.PopulateBillingAddressFields(contact.Address);
                BillingAddressManager.SetupBillingAddressInitialData(contact.Address);

                if (CountryManager.HasCountries)
                {
                    // Matched by three-letter ISO code; with no address or no match, both the
                    // snapshot and the selection are null.
                    _initialBillingCountry = CountryManager.Countries.FirstOrDefault(country => country.IsoCodeThreeLetter == contact.Address?.CountryIsoCode);
                    SelectedCountry = _initialBillingCountry;

                    // A state snapshot is built only when the state name is non-empty and its id
                    // parses as an int; for example "Kent" with id "12" gives Id 12, while id
                    // "abc" gives no state.
                    if (contact.Address != null && !contact.Address.CountyStateProvince.IsNullOrEmpty() && int.TryParse(contact.Address.CountyStateProvinceId, out int countyStateProvinceId))
                    {
                        _initialBillingState = new State
                        {
                            CountryIsoCodeThreeLetter = contact.Address.CountryIsoCode,
                            StateName = contact.Address.CountyStateProvince,
                            Id = countyStateProvinceId
                        };
                    }

                    // States for the newly selected country are loaded before County is assigned.
                    await LoadStates(cancellationToken);

                    // When there is no stored state, an empty State stands in, so County and the
                    // snapshot are the same object and compare equal until the user picks one.
                    _initialBillingState ??= new State();

                    StateManager.County = _initialBillingState;

                    await SetPhoneNumber(contact, cancellationToken);
                    await SetSecondPhoneNumber(contact, cancellationToken);
                }
            }
        }

        private async Task SetPhoneNumber(Contact contact, CancellationToken cancellationToken = default)
        {
            // The manager returns the number text it settled on; the snapshot is replaced only
            // when that text is non-null.
            string primaryPhoneNumber = await PhoneNumberManager.SetPhonePrimary(contact?.PrimaryPhoneNumber, contact?.Address?.CountryIsoCode, null, CountryManager.Countries, true, cancellationToken);

            if (primaryPhoneNumber != null)
            {
                _initialPrimaryPhoneNumber = primaryPhoneNumber;
            }

            // Read after the call, so the snapshot holds whichever country the manager applied.
            _initialPrimaryPhoneNumberCountry = PhoneNumberManager.PhonePrimaryCountry;
        }
        
        private async Task SetSecondPhoneNumber(Contact contact, CancellationToken cancellationToken = default)
        {
            // The secondary is the first listed number whose text differs from the primary's; for
            // a list of the primary and one landline it is the landline, and when none differs
            // null is passed.
            PhoneNumber secondPhoneNumber = contact.PhoneNumbers?.FirstOrDefault(phone => phone.TelephoneNumber != contact.PrimaryPhoneNumber?.TelephoneNumber);
            
            string secondaryPhoneNumber = await PhoneNumberManager.SetPhoneSecondary(secondPhoneNumber, CountryManager.Countries, true, cancellationToken);

            if (secondaryPhoneNumber != null)
            {
                _initialSecondaryPhoneNumber = secondaryPhoneNumber;
            }

            _initialSecondaryPhoneNumberCountry = PhoneNumberManager.PhoneSecondaryCountry;
        }

        private async Task ExecuteChooseTitle()
        {
            // The callback also refreshes Next, because a new title changes AccountHasChanged.
            Command<Title> onTitleSelected = new Command<Title>((title) =>
            {
                SelectedTitle = title;
                NextCommand.RaiseCanExecuteChanged();
            });

            await _titlePickerService.SelectTitle(_titleManager, SelectedTitle?.Name, onTitleSelected);
        }
        
        private async Task HandleLoadCountries(CancellationToken cancellationToken = default)
        {
            await CountryManager.LoadCountries(cancellationToken);

            // Raised once the country list is available so the bound selection is re-read.
            OnPropertyChanged(nameof(SelectedCountry));
        }

        private async Task HandleLoadTitles(CancellationToken cancellationToken = default)
        {
            await _titleManager.LoadTitles(cancellationToken);
        }

        protected override void UpdatePhoneCountry(Country country)
        {
            // A phone country equal to `_selectedCountry`, with no number typed and not chosen by
            // hand, follows the new country. Its snapshot moves too, so this automatic change
            // alone does not count as an edit.
            if (PhoneNumberManager.PhonePrimaryCountry == _selectedCountry && string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary.Value) && !_isPrimaryPhoneCountryManuallySelected)
            {
                PhoneNumberManager.PhonePrimaryCountry = country;
                _initialPrimaryPhoneNumberCountry = country;
            }

            if (PhoneNumberManager.PhoneSecondaryCountry == _selectedCountry && string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value) && !_isSecondaryPhoneCountryManuallySelected)
            {
                PhoneNumberManager.PhoneSecondaryCountry = country;
                _initialSecondaryPhoneNumberCountry = country;
            }

            // When the country differs from `_selectedCountry`, any number already typed is
            // validated again.
            if (country != _selectedCountry)
            {
                if (!string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary.Value))
                {
                    ValidatePrimaryPhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
                }

                if (!string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
                {
                    ValidateSecondaryPhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
                }
            }
        }
    }
}
