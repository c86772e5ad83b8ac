using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Last step of registration: the new member's address and phone numbers. Next saves them on
    /// the member's contact; Skip leaves them empty. Both end on RegistrationCompletedPage with the
    /// parameters this page was opened with.
    /// </summary>
    public sealed class CompleteProfilePageViewModel : BaseUserProfileViewModel
    {
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IRegistrationContactsRemoteService _registrationContactsRemoteService;

        private Contact _contact;
        private double _pageWidth;
        private double _pageHeight;
        private string _totalSteps;
        private bool _isStepperVisible = true;

        public CompleteProfilePageViewModel(
            IBaseService baseService,
            IContactRemoteService contactRemoteService,
            IRegistrationContactsRemoteService registrationContactsRemoteService,
            IDependencyWrapper<BaseUserProfileViewModel> dependencyWrapper)
            : base(baseService, dependencyWrapper)
        {
            _contactRemoteService = contactRemoteService;
            _registrationContactsRemoteService = registrationContactsRemoteService;

            NextCommand = new CustomAsyncCommand(SaveAndContinueAsync, () => CanExecuteNextCommand);
            SkipCommand = new CustomAsyncCommand(ContinueAsync, () => !IsBusy);
            SelectCountryCommand = new CustomAsyncCommand(ExecuteSelectCountryCommand);
            SelectStateCommand = new CustomAsyncCommand(ExecuteSelectStateCommand, () => CanExecuteCommand);
            PhonePrimaryPickerCommand = new CustomAsyncCommand(ExecutePhonePrimaryPickerCommand, () => CanExecuteCommand);
            PhoneSecondaryPickerCommand = new CustomAsyncCommand(ExecutePhoneSecondaryPickerCommand, () => CanExecuteCommand);
            ValidatePrimaryPhoneNumberCommand = new CustomAsyncCommand<string>(ExecuteValidatePrimaryPhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);
            ValidateSecondaryPhoneNumberCommand = new CustomAsyncCommand<string>(ExecuteValidateSecondaryPhoneNumberCommand, CanExecuteValidatePhoneNumberCommand);
        }

        public IAsyncCommand SkipCommand { get; }

        public double PageWidth
        {
            get => _pageWidth;
            set => SetProperty(ref _pageWidth, value);
        }

        public double PageHeight
        {
            get => _pageHeight;
            set => SetProperty(ref _pageHeight, value);
        }

        public string TotalSteps
        {
            get => _totalSteps;
            set => SetProperty(ref _totalSteps, value);
        }

        public bool IsStepperVisible
        {
            get => _isStepperVisible;
            set => SetProperty(ref _isStepperVisible, value);
        }

        /// <summary>
        /// A country, the mandatory address fields and a valid primary phone are needed; the
        /// second phone may stay empty.
        /// </summary>
        public bool CanExecuteNextCommand =>
            !IsBusy &&
            SelectedCountry != null &&
            BillingAddressManager.MandatoryBillingAddressFieldsAreValid &&
            PhoneNumberManager.PhonePrimary.IsValid &&
            (SelectedCountry.Options?.IsStateMandatory != true || StateManager.County != null);

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            using (BusyLoading(true))
            {
                await CountryManager.LoadCountries(cancellationToken);

                // While registering, the contact is read (and saved) with the registration's token.
                var contactResponse = RegistrationToken is { } token
                    ? await ProcessRequest(() => _registrationContactsRemoteService.GetContact(token, RegistrationContactId, cancellationToken))
                    : await ProcessRequest(() => _contactRemoteService.GetMyContact(cancellationToken));
                if (contactResponse.IsSuccessful && contactResponse.Data != null)
                {
                    _contact = contactResponse.Data;
                    FirstName.Value = _contact.PersonalName?.FirstName;
                    LastName.Value = _contact.PersonalName?.LastName;
                    Email.InitValue(_contact.EmailAddress);
                    BillingAddressManager.PopulateBillingAddressFields(_contact.Address);
                    SelectedCountry = CountryManager.Countries?.FirstOrDefault(country => country.IsoCodeThreeLetter == _contact.Address?.CountryIsoCode);
                    await LoadStates(cancellationToken);
                    await PhoneNumberManager.SetPhonePrimary(_contact.PrimaryPhoneNumber, _contact.Address?.CountryIsoCode, null, CountryManager.Countries, true, cancellationToken);
                }
            }

            NextCommand.RaiseCanExecuteChanged();
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            NextCommand?.RaiseCanExecuteChanged();
            SkipCommand?.RaiseCanExecuteChanged();
        }

        protected override void UpdatePhoneCountry(Country country)
        {
            // A phone country the user has not picked follows the address country.
            if (!_isPrimaryPhoneCountryManuallySelected && string.IsNullOrEmpty(PhoneNumberManager.PhonePrimary.Value))
            {
                PhoneNumberManager.PhonePrimaryCountry = country;
            }

            if (!_isSecondaryPhoneCountryManuallySelected && string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
            {
                PhoneNumberManager.PhoneSecondaryCountry = country;
            }
        }

        private async Task SaveAndContinueAsync()
        {
            if (_contact == null || !CanExecuteNextCommand)
            {
                return;
            }

            _contact.Address = new Address
            {
                CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                AddressLine1 = BillingAddressManager.BillingAddressLine1.Value,
                AddressLine2 = BillingAddressManager.BillingAddressLine2,
                AddressLine3 = BillingAddressManager.BillingAddressLine3,
                City = BillingAddressManager.City.Value,
                CountyStateProvince = StateManager.County?.StateName,
                CountyStateProvinceId = StateManager.County?.Id.ToString(CultureInfo.InvariantCulture),
                Postcode = BillingAddressManager.Postcode.Value
            };
            _contact.PrimaryPhoneNumber = ToPhoneNumber(PhoneNumberType.Mobile, PhoneNumberManager.PhonePrimaryCountry, PhoneNumberManager.PhonePrimary.Value);

            if (!string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
            {
                _contact.PhoneNumbers = new List<PhoneNumber>
                {
                    ToPhoneNumber(PhoneNumberType.Landline, PhoneNumberManager.PhoneSecondaryCountry, PhoneNumberManager.PhoneSecondary.Value)
                };
            }

            ResponseData<Contact> response;
            using (BusyLoading(true))
            {
                response = RegistrationToken is { } token
                    ? await ProcessRequest(() => _registrationContactsRemoteService.UpdateContact(token, _contact))
                    : await ProcessRequest(() => _contactRemoteService.UpdateMyContact(_contact));
            }

            if (response.IsSuccessful)
            {
                await ContinueAsync();
            }
        }

        private string RegistrationToken => _navigationParameters?.TryGetValue(RegistrationResources.Token, out string token) == true ? token : null;

        private string RegistrationContactId => _navigationParameters?.TryGetValue(RegistrationResources.ContactId, out string contactId) == true ? contactId : null;

        private Task ContinueAsync()
        {
            // The completion page reads the registration's token under its own key (as the company step's Skip hands it).
            if (RegistrationToken is { } token)
            {
                _navigationParameters.Update(NavigationConstants.RegistrationToken, token);
            }

            return NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, RegistrationCompletedPageViewModel>(_navigationParameters);
        }

        private static PhoneNumber ToPhoneNumber(PhoneNumberType type, Country country, string number) => new PhoneNumber
        {
            Type = type,
            CountryIsoCode = country?.IsoCodeThreeLetter,
            TelephoneNumber = $"{country?.DialCode}{number}"
        };
    }
}
