/*
 * Drives the onboarding registration profile page. It validates the name, password and
 * confirm-password fields and keeps NextCommand's enabled state in step with their changes and
 * with IsBusy. On forward navigation it prefills names, country and title from the profile
 * manager. On Next it either creates or updates the profile, depending on the registration status
 * received, then replaces the main page with the next onboarding step. Values read from navigation
 * parameters in InitializeAwareAsync (token, email, verification code, status, setup flag) feed
 * the later save and navigation. Field handlers and the three managers are set up in the
 * constructor and released in Destroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using static GalroNex.Pantheon.Core.Extensions.Extensions.StringExtensions;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class RegistrationProfilePageViewModel : BaseViewModel
    {
        private readonly ITitlePickerService _titlePickerService;
        private readonly ITitleManager _titleManager;
        private readonly ICompanyPickerService _companyPickerService;
        private readonly ICountryManager _countryManager;
        private readonly IProfileManager _profileManager;
        private readonly ISettings _settings;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        private RegistrationProfile _registrationProfile;
        private bool _dataPrepopulated;
        
        /// <summary>
        /// The user's registration status
        /// </summary>
        private RegistrationStatus _registrationStatus;
        /// <summary>
        /// Only set from the ProfileSetupCompleted navigation parameter, and only forwarded onward
        /// when it is true and the user has no pending invitations.
        /// </summary>
        private bool _profileSetupCompleted;
        /// <summary>
        /// Set after a successful create or update, so tapping Next again after a later step fails
        /// skips the save and goes straight to fetching invitations.
        /// </summary>
        private bool _profileSaved;
        private readonly IAsyncCommand _nextCommand;
        private readonly IAsyncCommand _chooseTitleCommand;
        private readonly IAsyncCommand _chooseCountryCommand;

        public RegistrationProfilePageViewModel(
            IBaseService baseService,
            IDependencyWrapper<RegistrationProfilePageViewModel> dependencyWrapper)
            : base(baseService)
        {
            _titlePickerService = dependencyWrapper.Get<ITitlePickerService>();
            _titleManager = dependencyWrapper.Get<ITitleManager>();
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _profileManager = dependencyWrapper.Get<IProfileManager>();
            _settings = dependencyWrapper.Get<ISettings>();
            _addCardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();

            // Each manager is handed this view model before any of its loads run; Destroy calls
            // Destroy on the same three.
            _countryManager.Init(this);
            _titleManager.Init(this);
            _profileManager.Init(this);
            Title = Translator[Resources.Resources.RegPageTitle];
            RegistrationProfile = new RegistrationProfile();
            // Each field gets its rules and a ValueChanged handler, so every edit re-evaluates
            // whether NextCommand may run.
            RegistrationProfile.FirstName.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[Resources.Resources.RegFirstNameValidation]
            });
            RegistrationProfile.FirstName.ValueChanged += ValidatableObject_ValueChanged;
            RegistrationProfile.Surname.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[Resources.Resources.RegSurnameValidation]
            });
            RegistrationProfile.Surname.ValueChanged += ValidatableObject_ValueChanged;

            // The minimum length comes from the remote password policy, falling back to 8 when
            // MinimumLength is null. A policy minimum of 12 puts 12 into the message, and a null
            // minimum puts 8. The same text serves as the regex rule's failure message and as
            // Password.Description.
            var regexMessage = Translator[Resources.Resources.PasswordMessageRegex].Interpolate(new Dictionary<string, string>
            {
                {
                    Resources.Resources.PasswordMinLength,
                    _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MinimumLength?.ToString() ?? 8.ToString()
                }
            });

            var notEmptyMessage = Translator[Resources.Resources.PasswordValidationNotEmpty];

            // A password must be non-empty and match the remote policy's Regex; either rule
            // failing leaves Password invalid and Next disabled.
            RegistrationProfile.Password.AddRules
            (
                new RequiredValidationRule<string>
                {
                    ValidationMessage = notEmptyMessage
                },
                new PasswordValidationRule<string>(_uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.Regex)
                {
                    ValidationMessage = regexMessage
                }
            );

            RegistrationProfile.Password.Description = regexMessage;
            RegistrationProfile.Password.ValueChanged += Password_ValueChanged;

            RegistrationProfile.ConfirmPassword.AddRules
            (
                new RequiredValidationRule<string>
                {
                    ValidationMessage = notEmptyMessage
                },
                new EqualValuesRule<string>
                {
                    CompareValueFactory = () => RegistrationProfile.Password.Value,
                    ValidationMessage = Translator[Resources.Resources.RegConfirmPasswordValidation]
                }
            );

            RegistrationProfile.ConfirmPassword.ValueChanged += ValidatableObject_ValueChanged;

            // Only NextCommand has a can-execute predicate, and it is refreshed solely through
            // RaiseCanExecuteChanged; the picker commands can run at any time.
            _nextCommand = new CustomAsyncCommand(RegisterProfile, () => CanExecuteNextCommand);
            _chooseTitleCommand = new CustomAsyncCommand(ChooseTitle);
            _chooseCountryCommand = new CustomAsyncCommand(ChooseCountry);
        }

        /// <summary>
        /// The user update profile information
        /// </summary>
        public RegistrationProfile RegistrationProfile
        {
            get => _registrationProfile;
            set => SetProperty(ref _registrationProfile, value);
        }

        /// <summary>
        /// Sets and stores whether the data has been prepopulated or not
        /// </summary>
        public bool DataPrepopulated
        {
            get => _dataPrepopulated;
            set => SetProperty(ref _dataPrepopulated, value);
        }

        /// <summary>
        /// Gets whether <see cref="NextCommand"/> can be executed
        /// </summary>
        public bool CanExecuteNextCommand =>
            !IsBusy && ValidatableRegistrationProfile();

        /// <summary>
        /// Gets whether the user can select country
        /// </summary>
        public bool CanChangeCountry =>
            _countryManager.HasCountries || _countryManager.CountriesLoadingFailed;

        /// <summary>
        /// Gets the register profile async command
        /// </summary>
        public IAsyncCommand NextCommand => _nextCommand;

        /// <summary>
        /// Gets the choose title async command
        /// </summary>
        public IAsyncCommand ChooseTitleCommand => _chooseTitleCommand;

        /// <summary>
        /// Gets the choose country async command
        /// </summary>
        public IAsyncCommand ChooseCountryCommand => _chooseCountryCommand;

        /// <summary>
        /// Gets the max password length
        /// </summary>
        public int? MaxPassLength => _uiConfigurationRemoteService.UiConfiguration.PasswordPolicy.MaximumLength ?? 50;

        /// <inheritdoc />
        /// <summary>
        /// Handles pre-population for this <see cref="RegistrationProfilePageViewModel"/> based on the passed in navigation parameters.
        /// </summary>
        /// <param name="navigationParameters">The <see cref="INavigationParameters"/></param>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Every parameter is optional. A missing key leaves the earlier value in place, such
            // as a null token or the default registration status.
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(Resources.Resources.Token, out string token))
            {
                _profileManager.Token = token;
            }

            if (navigationParameters.TryGetValue(Resources.Resources.Email, out string email))
            {
                RegistrationProfile.Email = email;
            }

            if (navigationParameters.TryGetValue(Resources.Resources.VerificationCode, out string verificationCode))
            {
                RegistrationProfile.VerificationCode = verificationCode;
            }

            if (navigationParameters.TryGetValue(Resources.Resources.RegistrationStatus, out string status))
            {
                // Enum.Parse throws when the string is not a member name. The parsed status later
                // decides between updating and creating the profile.
                _registrationStatus = Enum.Parse<RegistrationStatus>(status);
            }

            if (navigationParameters.TryGetValue(Resources.Resources.ProfileSetupCompleted, out bool profileSetupCompleted))
            {
                _profileSetupCompleted = profileSetupCompleted;
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Called when have successfully navigated to this <see cref="RegistrationProfilePageViewModel"/>.
        /// </summary>
        /// <param name="navigationParameters">The <see cref="INavigationParameters"/></param>
        /// <param name="cancellationToken">The <see cref="T:System.Threading.CancellationToken" /></param>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Countries are loaded on every arrival. The server profile is fetched only on forward
            // navigation, so values edited before leaving are not overwritten on return. Both
            // tasks run concurrently and may set SelectedCountry in either order.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            var tasks = new List<Task>
            {
                LoadCountries(cancellationToken)
            };

            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                tasks.Add(GetRegistrationProfile(cancellationToken));
            }

            await Task.WhenAll(tasks);
        }

        /// <inheritdoc />
        public override void Destroy()
        {
            base.Destroy();

            // Detaches the same handlers the constructor attached, with Password's dedicated
            // handler removed separately.
            RegistrationProfile.FirstName.ValueChanged -= ValidatableObject_ValueChanged;
            RegistrationProfile.Surname.ValueChanged -= ValidatableObject_ValueChanged;
            RegistrationProfile.Password.ValueChanged -= Password_ValueChanged;
            RegistrationProfile.ConfirmPassword.ValueChanged -= ValidatableObject_ValueChanged;

            _countryManager.Destroy();
            _profileManager.Destroy();
            _titleManager.Destroy();
        }

        /// <inheritdoc />
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // Showing or hiding the loader flips CanExecuteNextCommand, so the command must
            // re-query it.
            RaiseCanExecuteChanged();
        }

        /// <summary>
        /// After loading, the selected country is swapped for the matching instance from the loaded
        /// list by three-letter ISO code. If no entry matches, FirstOrDefault yields null, which
        /// clears the selection and disables Next.
        /// </summary>
        private async Task LoadCountries(CancellationToken cancellationToken = default)
        {
            await _countryManager.LoadCountries(cancellationToken);

            OnPropertyChanged(nameof(CanChangeCountry));

            if (_countryManager.HasCountries && RegistrationProfile.SelectedCountry != null)
            {
                RegistrationProfile.SelectedCountry = _countryManager.Countries
                .FirstOrDefault(c => c.IsoCodeThreeLetter == RegistrationProfile.SelectedCountry.IsoCodeThreeLetter);
            }
        }

        /// <summary>
        /// Titles match case-insensitively by lowercasing both names, so a stored "MR" selects a
        /// loaded "Mr". An unmatched name sets SelectedTitle to null. A failed load or a blank name
        /// leaves the selection unchanged.
        /// </summary>
        private async Task LoadTitle(string title, CancellationToken cancellationToken = default)
        {
            var titlesResponse = await _titleManager.LoadTitles(cancellationToken);
            if (titlesResponse.IsSuccessful && !string.IsNullOrWhiteSpace(title))
            {
                RegistrationProfile.SelectedTitle = titlesResponse.Data
                    .FirstOrDefault(t => t.Name.ToLowerInvariant() == title.ToLowerInvariant());
            }
        }

        /// <summary>
        /// When countries are already loaded, the profile's country is mapped to the loaded
        /// instance by ISO code. Otherwise the profile's own object is stored, and LoadCountries
        /// re-maps it when it finishes.
        /// </summary>
        private void ShowCountrySector(Country country)
        {
            if (_countryManager.HasCountries)
            {
                RegistrationProfile.SelectedCountry = _countryManager.Countries.FirstOrDefault(c =>
                    c.IsoCodeThreeLetter == country.IsoCodeThreeLetter);
            }
            else
            {
                RegistrationProfile.SelectedCountry = country;              
            }
        }

        /// <summary>
        /// launches the countries picker
        /// </summary>
        private async Task ChooseCountry()
        {
            // Invoked by the picker with the chosen country; a country is required for Next, so
            // can-execute is raised.
            void SetSelectedCountry(Country country)
            {
                RegistrationProfile.SelectedCountry = country;
                RaiseCanExecuteChanged();
            }

            await _companyPickerService.SelectCountry(
                _countryManager, RegistrationProfile.SelectedCountry, new Command<Country>(SetSelectedCountry));
        }

        /// <summary>
        /// launches the titles picker
        /// </summary>
        private async Task ChooseTitle()
        {
            void ShowTitleSector(Title title)
            {
                RegistrationProfile.SelectedTitle = title;
                RaiseCanExecuteChanged();
            }

            // The current title is passed by name, or null when none is selected; the callback
            // stores the chosen title.
            await _titlePickerService.SelectTitle(_titleManager, RegistrationProfile.SelectedTitle?.Name, new Command<Title>(ShowTitleSector));
        }

        private async Task GetRegistrationProfile(CancellationToken cancellationToken = default)
        {
            // Sets both values before the dirty flags, so prefilled names count as edited fields.
            void SetNames(string firstName, string surname)
            {
                RegistrationProfile.FirstName.Value = firstName;
                // Needed to specifically set dirty state.
                RegistrationProfile.FirstName.IsDirty = true;
                RegistrationProfile.Surname.Value = surname;
                RegistrationProfile.Surname.IsDirty = true;
            }

            // A null profile from the manager changes nothing: the fields stay empty and
            // DataPrepopulated stays false.
            ShowLoader();

            var registrationProfile = await _profileManager.GetRegistrationProfile(cancellationToken);

            if (registrationProfile != null)
            {
                SetNames(registrationProfile.FirstName.Value, registrationProfile.Surname.Value);

                if (registrationProfile.SelectedCountry != null)
                {
                    ShowCountrySector(registrationProfile.SelectedCountry);
                }

                // The title lookup is awaited before raising can-execute, so the command is
                // re-evaluated only once all prefilled fields are in place.
                await LoadTitle(registrationProfile.SelectedTitle?.Name, cancellationToken);

                RaiseCanExecuteChanged();

                DataPrepopulated = true;
            }

            HideLoader();
        }

        /// <summary>
        /// ConfirmPassword's equality rule depends on Password, so changing the password
        /// re-validates the confirmation. Without this, a previously matching confirmation would
        /// keep its stale result.
        /// </summary>
        private void Password_ValueChanged(object sender, EventArgs e)
        {
            RegistrationProfile.ConfirmPassword.Validate();
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged() => _nextCommand.RaiseCanExecuteChanged();

        private void ValidatableObject_ValueChanged(object sender, EventArgs e) => RaiseCanExecuteChanged();

        /// <summary>
        /// Performs validation on the registration profile
        /// </summary>
        /// <returns>
        /// True if first name, surname, password and confirm password are valid and a country is selected
        /// </returns>
        private bool ValidatableRegistrationProfile()
        {
            // Title and email are not checked here; only the two names, both passwords and a
            // selected country gate Next.
            return RegistrationProfile.FirstName.IsValid && 
                   RegistrationProfile.Surname.IsValid && 
                   RegistrationProfile.Password.IsValid && 
                   RegistrationProfile.ConfirmPassword.IsValid &&
                   RegistrationProfile.SelectedCountry != null;
        }

        /// <summary>
        /// Saves the users profile and then navigates to the next onboarding page.
        /// Only validatable profile's will be possible to save
        /// </summary>
        private async Task RegisterProfile()
        {
            // Repeats the validation inside the action so nothing is saved even if the command
            // runs while the fields are invalid.
            if (!ValidatableRegistrationProfile())
            {
                return;
            }

            // A fresh parameter set is built on each attempt; the create and update paths add
            // entries to it before navigating.
            var parameters = new NavigationParameters
            {
                { Resources.Resources.Email, RegistrationProfile.Email },
                { Resources.Resources.Countries, _countryManager.Countries },
                { Resources.Resources.RegistrationStatus, _registrationStatus },
                { Resources.Resources.SelectedCountry, RegistrationProfile.SelectedCountry }
            };

            ShowLoader();

            // FailedToComplete updates the existing profile. Any other status, including the
            // default when none was passed, creates a new one.
            if (_registrationStatus == RegistrationStatus.FailedToComplete)
            {
                await UpdateProfile(parameters);
            }
            else
            {
                await CreateProfile(parameters);
            }

            // Reached after every path, including early returns on failed calls, so the loader
            // does not stay up.
            HideLoader(false);
        }

        /// <summary>
        /// Sends the current culture's LCID as a string, such as "1033" for en-US. A failed
        /// registration returns without navigating, leaving the user on this page. After a success,
        /// a later retry skips registering again.
        /// </summary>
        private async Task CreateProfile(NavigationParameters parameters)
        {
            if (!_profileSaved)
            {
                var registerProfileResponse = await _profileManager.RegisterProfile(RegistrationProfile,
                    _settings.CurrentCultureInfo.LCID.ToString());

                if (registerProfileResponse.Success)
                {
                    _profileSaved = true;

                    AnalyticsService.SignUpTelemetry();
                }
                else
                {
                    return;
                }
            }

            // If fetching invitations fails, no navigation happens; the saved flag still prevents
            // a second registration on retry.
            var invitationsResponse = await _profileManager.GetInvitations();

            if (invitationsResponse.Success)
            {
                await PopulateProfileNavigationParam(parameters, invitationsResponse.Inivitations);
            }
        }

        /// <summary>
        /// Returns false only when the update call fails. The ContactId is added under
        /// SetNewPasswordToken only on the attempt that actually saves. Later attempts skip both
        /// the save and that entry, and return true.
        /// </summary>
        private async Task<bool> SaveUpdatedProfile(NavigationParameters parameters)
        {
            if (!_profileSaved)
            {
                var updateProfileResponse = await _profileManager.UpdateProfile(RegistrationProfile,
                    _settings.CurrentCultureInfo.LCID.ToString());

                if (updateProfileResponse.Success)
                {
                    _profileSaved = true;
                    parameters.Add(Resources.Resources.SetNewPasswordToken, updateProfileResponse.ContactId);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        private async Task UpdateProfile(NavigationParameters parameters)
        {
            if (!await SaveUpdatedProfile(parameters))
            {
                return;
            }

            // A failed contact-info call stops here. Without an account, the flow matches profile
            // creation. With an account, the ids and token are forwarded to the next page.
            var (isSuccessful, invitations, hasAccount, paymentRequired) = await _profileManager.GetInvitationsAndContactInfo();

            if (!isSuccessful)
            {
                return;
            }

            if (!hasAccount)
            {
                await PopulateProfileNavigationParam(parameters, invitations);
                return;
            }

            parameters.Add(Resources.Resources.Token, _profileManager.Token);
            parameters.Add(Resources.Resources.AccountId, _profileManager.AccountId);
            parameters.Add(Resources.Resources.ContactId, _profileManager.ContactId);
            parameters.Add(Resources.Resources.FromRegistration, true);

            // Pending invitations take priority over payment handling.
            if (!invitations.IsNullOrEmpty())
            {
                parameters.Add(Resources.Resources.Invites, invitations);

                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, PendingInvitationPageViewModel>(parameters);
            }
            else
            {
                // The && short-circuits, so payment methods are fetched only when payment is
                // required. The add-card page opens only when that fetch returns a list; otherwise
                // the complete-profile page follows.
                var isPaymentCardAdded = paymentRequired && await AddPaymentCard(parameters);

                if (isPaymentCardAdded)
                {
                    await _addCardCoordinator.NavigateToAddCardPage(
                        parameters, PaymentNavigationScenario.Registration, billingAddressPageStatus: BillingAddressPageStatus.ShouldShow);
                }
                else
                {
                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(parameters);
                }
            }
        }

        /// <summary>
        /// Token and FromRegistration are added on both branches. The target page depends solely on
        /// whether invitations is null or empty.
        /// </summary>
        private async Task PopulateProfileNavigationParam(
            NavigationParameters parameters,
            IList<Invite> invitations)
        {
            parameters.Add(Resources.Resources.Token, _profileManager.Token);
            parameters.Add(Resources.Resources.FromRegistration, true);

            // Sets if we have pending invites for the user
            if (invitations.IsNullOrEmpty())
            {
                // The flag is passed only when true, so the setup page sees no key at all in the
                // false case.
                if (_profileSetupCompleted)
                {
                    parameters.Add(Resources.Resources.ProfileSetupCompleted, _profileSetupCompleted);
                }

                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, SetupCompanyAccountPageViewModel>(parameters);
            }
            else
            {
                parameters.Add(Resources.Resources.Invites, invitations);
                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, PendingInvitationPageViewModel>(parameters);
            }
        }

        /// <summary>
        /// Any non-null result counts as success, including an empty list, and it is stored under
        /// PaymentMethods for the add-card flow.
        /// </summary>
        private async Task<bool> AddPaymentCard(NavigationParameters parameters)
        {
            var paymentMethods = await _profileManager.GetPaymentMethods();
            if (paymentMethods != null)
            {
                parameters.Add(Resources.Resources.PaymentMethods, paymentMethods);

                return true;
            }

            return false;
        }
    }
}
