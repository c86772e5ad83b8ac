/*
 * Edits one contact's entry inside a CCA configuration and saves the whole configuration back.
 * InitializeAwareAsync clones the passed configuration and picks the contact by id; that entry is
 * the baseline and a clone of it is what the page edits. OnNavigatedToAsync then builds a fresh
 * clone with country, validated phone number and contact title filled in. The picker and
 * validation commands change only the edited clone. UpdateCommand is enabled only when it differs
 * from the baseline, and saving writes it back into the configuration, sends it and navigates back
 * with a flag for the previous page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public sealed class EditContactDetailsPageViewModel : BaseViewModel
    {
        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;
        private readonly IMultiplePropertyObserver _propertyObserver;

        /// <summary>
        /// Set only after a successful update, so CanNavigateFromAsync lets the page close without
        /// a prompt and OnNavigatedFromAsync tells the previous page that settings were saved.
        /// </summary>
        private bool _isSavedSuccessfully;

        public readonly IPhoneNumberManager PhoneNumberManager;

        /// <summary>
        /// The copy bound to the page; _initialContactConfiguration is the unedited baseline that
        /// HasChanges compares it against.
        /// </summary>
        private CcaContactConfiguration _contactConfiguration;
        private CcaContactConfiguration _initialContactConfiguration;
        /// <summary>
        /// The clone of the passed configuration; UpdateProcess replaces the edited contact in it
        /// and sends it.
        /// </summary>
        private CcaConfiguration _ccaConfiguration;

        public EditContactDetailsPageViewModel(IBaseService baseService,
            IServiceSettingsRemoteService serviceSettingsRemoteService,
            IContactRemoteService contactRemoteService,
            ICountryManager countryManager,
            IPhoneNumberManager phoneNumberManager,
            ICompanyPickerService companyPickerService,
            IMultiplePropertyObserver propertyObserver) : base(baseService)
        {
            _serviceSettingsRemoteService = serviceSettingsRemoteService;
            _contactRemoteService = contactRemoteService;
            _countryManager = countryManager;
            PhoneNumberManager = phoneNumberManager;
            _companyPickerService = companyPickerService;
            _propertyObserver = propertyObserver;

            _countryManager.Init(this);
            PhoneNumberManager.Init(this);

            // Phone number validation outside this class re-evaluates UpdateCommand, so the save
            // button follows the number's validity.
            PhoneNumberManager.SetGeneralValidationAction(ChangeCommandCanExecute);

            // The && order matters: HasChanges returns false while ContactConfiguration is null,
            // so CheckPhoneNumberValidityAativity, which dereferences it, runs only once a contact
            // is loaded.
            UpdateCommand = new CustomAsyncCommand(
                async () => await UpdateProcess(),
                () => !IsBusy && HasChanges() && CheckPhoneNumberValidityAativity());
            SelectCallHandlingCommand =
                new CustomAsyncCommand<CcaContactConfiguration>(
                    async (_) => await SelectAnswerMode(_));
            PhoneCountryPickerCommand =
                new CustomAsyncCommand<CcaContactConfiguration>(
                    async (_) => await PhoneCountryPicker(_),
                    (_) => ContactConfiguration != null && !IsBusy);
            ValidatePhoneNumberCommand =
                new CustomAsyncCommand<(CcaContactConfiguration configuration, string value)>(
                    async (_) => await ValidatePhoneNumber(_));
        }

        public IAsyncCommand UpdateCommand { get; }
        public IAsyncCommand<CcaContactConfiguration> SelectCallHandlingCommand { get; }
        public IAsyncCommand<CcaContactConfiguration> PhoneCountryPickerCommand { get; }
        public IAsyncCommand<(CcaContactConfiguration configuration, string value)> ValidatePhoneNumberCommand { get; }

        public CcaContactConfiguration ContactConfiguration
        {
            get => _contactConfiguration;
            set => SetProperty(ref _contactConfiguration, value);
        }

        /// <summary>
        /// False until a configuration has been passed in.
        /// </summary>
        public bool IsPremiumPlan => !(_ccaConfiguration is null) && _ccaConfiguration.IsPremiumServicePlan;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden on every path of OnNavigatedToAsync.
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);

            //inject acc config
            if (navigationParameters.TryGetValue(ParameterKeys.CcaConfiguration, out CcaConfiguration parameter)
                && !(parameter is null))
            {
                _ccaConfiguration = parameter.Clone();
            }

            // A contact is looked up only when a configuration was also passed, since the search
            // runs over its contact list.
            if (navigationParameters.TryGetValue(ParameterKeys.ContactId, out string selectedContactId) 
                && !(selectedContactId is null)
                && !(_ccaConfiguration is null))
            {
                // FirstOrDefault returns null for an unknown id, in which case nothing is
                // cloned.
                CcaContactConfiguration response = _ccaConfiguration.CcaContactConfigurations.FirstOrDefault(_ => _.Id == selectedContactId);

                _initialContactConfiguration = response;

                ContactConfiguration = _initialContactConfiguration?.Clone();
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning from the answer-mode or country picker is back navigation; reloading here
            // would replace ContactConfiguration with a fresh clone of the baseline and discard
            // the user's edits.
            if (navigationParameters.NavigationMode == NavigationMode.Back
                || navigationParameters.ContainsKey(ParameterKeys.BackNavigationDueNotFoundError))
            {
                HideLoader();

                return;
            }

            // With no matching contact nothing is loaded and ContactConfiguration stays null,
            // which keeps UpdateCommand and the country picker disabled.
            if (!(_initialContactConfiguration is null))
            {
                await LoadContactDetails(cancellationToken);
            }

            HideLoader();
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back && _isSavedSuccessfully)
            {
                navigationParameters.Add(ParameterKeys.OnNavigatedBackWithSavedSettings, true);
            }
            return base.OnNavigatedFromAsync(navigationParameters);
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (_isSavedSuccessfully)
            {
                return true;
            }

            // Only back navigation with unsaved changes asks for confirmation, and the popup's
            // bool result decides whether the page may close.
            if (navigationParameters?.NavigationMode == NavigationMode.Back && HasChanges())
            {
                NavigationParameters navigationParametersForATPopup = new NavigationParameters
                {
                    { ParameterKeys.ConfirmationText, Translator[StringConstants.LeavingCurrentInformationWillBeLost] }
                };

                return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(navigationParametersForATPopup);
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        private async Task LoadContactDetails(CancellationToken cancellationToken)
        {
            // The page works on a new clone and assigns it to ContactConfiguration only after all
            // async steps, so bindings get the complete object in one change.
            CcaContactConfiguration cloneContactConfiguration = _initialContactConfiguration.Clone();
           
            // Countries must be loaded before the lookup below, which searches
            // _countryManager.Countries.
            var countriesResponse = await _countryManager.LoadCountries(cancellationToken);

            cloneContactConfiguration.PhoneNumber.AddRules(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[StringConstants.InvalidPhoneNumberMessage]
            });

            // With no stored number the default country is used; otherwise the country whose
            // three-letter ISO code matches the number, or null if none matches.
            if (cloneContactConfiguration.PrimaryPhoneNumber is null)
            {
                cloneContactConfiguration.PhoneCountry = await _countryManager.GetDefaultCountry();
            }
            else
            {
                cloneContactConfiguration.PhoneCountry = _countryManager.Countries.FirstOrDefault(_ =>
                    _.IsoCodeThreeLetter == cloneContactConfiguration.PrimaryPhoneNumber.CountryIsoCode);
            }

            var phoneNumberValidatable = cloneContactConfiguration.PhoneNumber;

            // PrimaryPhoneNumber may be null here, so the text passed in can be null too. Unlike
            // ValidatePhoneNumber below, the result is assigned even when it is null.
            var internationalNumber = await PhoneNumberManager.ValidatePhoneNumber(cloneContactConfiguration.PrimaryPhoneNumber?.TelephoneNumber,
                cloneContactConfiguration.PhoneCountry,
                cloneContactConfiguration.PhoneNumber,
                CancellationToken.None);

            phoneNumberValidatable.Value = internationalNumber;

            //retrieve contact title
            var contactResponse = await ProcessRequest(() => _contactRemoteService
                .GetContact(cloneContactConfiguration.ContactId, cancellationToken));

            // The title is copied only when the request succeeds and returns data; otherwise the
            // title from the configuration stays.
            if (contactResponse.IsSuccessful && !(contactResponse.Data is null))
            {
                cloneContactConfiguration.PersonalName.Title = contactResponse.Data.PersonalName.Title;
            }

            ContactConfiguration = cloneContactConfiguration;

            // _ccaConfiguration was set during initialization, so the plan flag is refreshed now
            // that the page has content.
            OnPropertyChanged(nameof(IsPremiumPlan));

            // Changes to first name, last name or primary phone number re-evaluate UpdateCommand,
            // because HasChanges depends on them.
            _propertyObserver.AddSource(ContactConfiguration, new MultiplePropertyObserverInfo
            {
                PropertyNames = new List<string>
                {
                    PropertyNameConstants.FirstNameKey,
                    PropertyNameConstants.LastNameKey,
                    PropertyNameConstants.PrimaryPhoneNumberKey
                },
                OnPropertyChangedAction = (_, str) =>
                {
                    UpdateCommand.RaiseCanExecuteChanged();
                }
            });
        }

        private async Task SelectAnswerMode(CcaContactConfiguration configuration)
        {
            // Without the premium plan the choices are Auto and Message; with it Manual is
            // inserted at index 1, giving Auto, Manual, Message.
            List<AnswerModeType> collection = new List<AnswerModeType>
            {
                AnswerModeType.Auto,
                AnswerModeType.Message
            };

            if (IsPremiumPlan)
            {
                collection.Insert(1, AnswerModeType.Manual);
            }

            // The selection is written straight into the edited configuration. UpdateCommand is
            // refreshed because choosing Message also removes the need for a valid phone number.
            Command<AnswerModeType> answerModeChangedCommand = new Command<AnswerModeType>((_) =>
            {
                ContactConfiguration.AnswerMode = _;
                UpdateCommand.RaiseCanExecuteChanged();
            });

            PickerParameters pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(collection, 200)),
                TitleSelector = (obj) => Translator[((AnswerModeType)obj).GetDescription()],
                SelectedItems = new List<AnswerModeType> { ContactConfiguration.AnswerMode },
                CheckIsSelectedFunc = (obj) =>
                    obj is AnswerModeType type && type == ContactConfiguration.AnswerMode,
                DataSelectionConfirmed = answerModeChangedCommand
            };

            var navigationParameters = new NavigationParameters
            {
                { ParameterKeys.ItemsPickerKey, pickerParameters },
                { ParameterKeys.ViewTitle, Translator[StringConstants.HowWouldYouLikeToAnswerCalls] }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(navigationParameters);
        }

        private async Task PhoneCountryPicker(CcaContactConfiguration configuration)
        {
            // A new country can change whether the typed number is valid, so the current text is
            // validated again against it.
            var phoneCountryPickerCommand = new Command<Country>(country =>
            {
                ContactConfiguration.PhoneCountry = country;

                // ValidatePhoneNumber reads ContactConfiguration directly and uses only the text
                // value from this tuple.
                ValidatePhoneNumberCommand.Execute((ContactConfiguration, ContactConfiguration.PhoneNumber.Value));
            });

            await _companyPickerService
                .SelectCountry(_countryManager, ContactConfiguration.PhoneCountry, phoneCountryPickerCommand, true);
        }

        private bool HasChanges() 
        {
            // Returning false before a contact is loaded keeps UpdateCommand disabled.
            if (ContactConfiguration is null || _initialContactConfiguration is null)
            {
                return false;
            }
           
            // Equality is decided by CcaContactConfigurationComparer, so only the fields it
            // compares count as changes.
            CcaContactConfigurationComparer strategy = new CcaContactConfigurationComparer();

            return !strategy.Equals(ContactConfiguration, _initialContactConfiguration);
        }

        private bool CheckPhoneNumberValidityAativity()
        {
            // In Message mode the contact can be saved with an invalid or empty phone number.
            return ContactConfiguration.PhoneNumber.IsValid || ContactConfiguration.AnswerMode == AnswerModeType.Message;
        }

        private async Task ValidatePhoneNumber((CcaContactConfiguration configuration, string value) values)
        {
            var internationalNumber = await PhoneNumberManager.ValidatePhoneNumber(values.value,
                        ContactConfiguration.PhoneCountry,
                        ContactConfiguration.PhoneNumber);

            // A null result leaves both the displayed number and PrimaryPhoneNumber unchanged.
            if (!(internationalNumber is null))
            {
                ContactConfiguration.PhoneNumber.Value = internationalNumber;
                // PrimaryPhoneNumber is rebuilt from the validated text and the selected country;
                // this is the value that the observer and the comparer see.
                ContactConfiguration.PrimaryPhoneNumber = 
                    ContactConfiguration.PhoneNumber.GetPhoneNumberForUpdate(ContactConfiguration.PhoneCountry);
                
                ChangeCommandCanExecute();
            }
        }

        private void ChangeCommandCanExecute()
        {
            UpdateCommand.RaiseCanExecuteChanged();
        }

        private async Task UpdateProcess()
        {
            ShowLoader();

            // The contact with the same Id in the configuration clone is replaced by the edited
            // copy, and the whole configuration is then sent.
            _ccaConfiguration.CcaContactConfigurations.SingleUpdate(_ => _.Id == ContactConfiguration.Id, ContactConfiguration);

            var updateResponse = await ProcessRequest(() => _serviceSettingsRemoteService.UpdateCcaConfiguration(_ccaConfiguration));

            // On failure the saved flag stays false, so leaving afterwards still asks for
            // confirmation when there are changes.
            if (!updateResponse.IsSuccessful)
            {
                HideLoader();
                return;
            }

            // This must be set before NavigateBackAsync, because CanNavigateFromAsync and
            // OnNavigatedFromAsync run during that navigation; set later, the user would get the
            // leave prompt and the saved flag would not be passed back.
            _isSavedSuccessfully = true;

            await NavigationService.NavigateBackAsync();
            // The success toast is shown only after navigation back has completed.
            ToastService.Success(null, Translator[StringConstants.YourSettingsHaveBeenSaved]);
            HideLoader();
        }
    }
}
