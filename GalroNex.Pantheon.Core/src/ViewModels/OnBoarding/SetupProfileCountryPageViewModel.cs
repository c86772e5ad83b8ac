/*
 * Runs the onboarding step where the user picks a profile country and is then sent on to the next
 * onboarding page. On arrival by any navigation other than Back, it loads countries through the
 * country manager and preselects the country saved on the user's contact. The picker command gives
 * the picker service the manager and the current selection, and the service calls back with the
 * chosen country. The next command sends that country's three-letter code to the registration
 * service. It then either replaces the main page with the authorized tabs or, when account setup
 * was requested, uses invitations and payment methods to choose among the pending invitation,
 * company account setup, add card and complete profile pages.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Models.Profile;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// SetupProfileCountryPage view model.
    /// </summary>
    public sealed class SetupProfileCountryPageViewModel : BaseViewModel
    {
        #region -- Private fields --

        private readonly ICompanyPickerService _companyPickerService;
        private readonly ICountryManager _countryManager;
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly IAddCardCoordinator _addCardCoordinator;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IPaymentRemoteService _paymentRemoteService;
        private readonly IInvitationRemoteService _invitationRemoteService;
        private readonly IAuthService _authService;

        /// <summary>
        /// Stays null until the picker callback or the saved contact country sets it, and the next
        /// command stays disabled while it is null.
        /// </summary>
        private Country _selectedCountry;
        /// <summary>
        /// Set only from navigation parameters in InitializeAwareAsync, and stays false when the
        /// key is absent.
        /// </summary>
        private bool _isCommercial;
        /// <summary>
        /// In NextStep this chooses between the account setup routing and going straight to the
        /// authorized tabs.
        /// </summary>
        private bool _hasAccountSetup;
        #endregion

        #region -- Public properties --

        public IAsyncCommand CountryPickerCommand { get; }

        public IAsyncCommand NextCommand { get; }

        public bool CanExecuteCountryPickerCommand => !IsBusy;

        /// <summary>
        /// A selection is required because GetProfile reads SelectedCountry.IsoCodeThreeLetter
        /// without a null check.
        /// </summary>
        public bool CanExecuteNextCommand => !IsBusy && SelectedCountry is not null;

        /// <summary>
        /// Either condition is enough, so a failed load still leaves the country picker available.
        /// </summary>
        public bool CanChangeCountry => _countryManager.HasCountries || _countryManager.CountriesLoadingFailed;

        public Country SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                SetProperty(ref _selectedCountry, value);
                // Re-evaluates the next command whether the country comes from the picker callback
                // or from the saved contact.
                RaiseParentCommandsCanExecuteChanged();
            }
        }

        #endregion

        #region -- Constructor--
        public SetupProfileCountryPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<SetupProfileCountryPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _registrationRemoteService = dependencyWrapper.Get<IRegistrationRemoteService>();
            _addCardCoordinator = dependencyWrapper.Get<IAddCardCoordinator>();
            _authService = dependencyWrapper.Get<IAuthService>();
            _invitationRemoteService = dependencyWrapper.Get<IInvitationRemoteService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _paymentRemoteService = dependencyWrapper.Get<IPaymentRemoteService>();
            // The manager receives this view model as its loading worker, and Destroy releases the
            // manager when the page is torn down.
            _countryManager.Init(loadingWorker: this);

            Title = Translator[StringConstants.SetupCountryTitle].ToUpper();
            
            #region -- Commands Initialization --
            CountryPickerCommand = new CustomAsyncCommand(LaunchCountryPicker, () => CanExecuteCountryPickerCommand);
            NextCommand = new CustomAsyncCommand(NextStep, () => CanExecuteNextCommand);
            #endregion
        }
        #endregion

        #region -- Overrides --
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // A missing key leaves the field unchanged, so its earlier value or false still
            // applies.
            if (navigationParameters.TryGetValue(StringConstants.ShowAccountSetup, out bool hasAccountSetup))
            {
                _hasAccountSetup = hasAccountSetup;
            }

            if (navigationParameters.TryGetValue(StringConstants.IsCommercial, out bool isCommercial))
            {
                _isCommercial = isCommercial;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // On Back navigation the countries are not reloaded, so the user's current selection
            // is not overwritten by the saved contact country.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                ShowLoader();
                await LoadCountries(cancellationToken);
                HideLoader();
            }
        }

        public override void Destroy()
        {
            base.Destroy();

            _countryManager.Destroy();
        }
        #endregion

        #region -- Protected helpers --
        /// <summary>
        /// Whenever IsBusy changes, the next command's enabled state is refreshed, which disables
        /// it while a request is running.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            RaiseParentCommandsCanExecuteChanged();
        }
        #endregion

        #region -- Private helpers --
        private async Task LoadCountries(CancellationToken cToken = default(CancellationToken))
        {
            // Must finish before the saved country is looked up, because that lookup searches
            // _countryManager.Countries.
            await _countryManager.LoadCountries(cToken);

            // Notifies the view that the country picker can open after loading, before a saved
            // country is picked from the new list.
            OnPropertyChanged(nameof(CanChangeCountry));

            await UpdateSelectedCountryFromPreviousPage(cToken);
        }

        private void RaiseParentCommandsCanExecuteChanged()
        {
            NextCommand.RaiseCanExecuteChanged();
        }

        private async Task NextStep()
        {
            ShowLoader();

            // Holds the profile response from the country update; its Email is passed on to later
            // pages.
            var isCountrySelected = await ProcessRequest(GetProfile);

            // On failure the loader is hidden and the user stays on this page to retry.
            if (!isCountrySelected.IsSuccessful)
            {
                HideLoader();
                return;
            }

            if (_hasAccountSetup)
            {
                await NavigateAfterSelectingProfileCountry(isCountrySelected);
            }
            else
            {
                // Without account setup the onboarding ends here and the authorized tab page
                // replaces the main page.
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
            }

            HideLoader();
        }

        private Task LaunchCountryPicker()
        {
            // The picker service executes this command with the picked country, which goes through
            // the SelectedCountry setter.
            var nextCommand = new Command<Country>(ChangeSelectedCountry);
            return _companyPickerService.SelectCountry(_countryManager, SelectedCountry, nextCommand);
        }

        private void ChangeSelectedCountry(Country country)
        {
            SelectedCountry = country;
        }

        private async Task UpdateSelectedCountryFromPreviousPage(CancellationToken cToken = default(CancellationToken))
        {
            // Without a contact id there is no saved address, so the selection is left as it is.
            if (UserContext?.ContactId is null)
            {
                return;
            }

            var contactResult = await ProcessRequest(() => _contactRemoteService.GetContact(UserContext.ContactId, cToken), null, false);

            // A failed request or empty data just returns, so a lookup failure never blocks the
            // page.
            if (!(contactResult.IsSuccessful && contactResult?.Data is not null))
            {
                return;
            }

            // Matches on the three-letter ISO code. If the contact has no address, the comparison
            // is against null, so normally nothing matches and the selection is left unchanged.
            var savedCountry = _countryManager.Countries.FirstOrDefault(e => e.IsoCodeThreeLetter == contactResult.Data.Address?.CountryIsoCode);

            if (savedCountry is not null)
            {
                SelectedCountry = savedCountry;
            }
        }

        private async Task NavigateAfterSelectingProfileCountry(ResponseData<Profile> profileResult)
        {
            // These base parameters go to every destination page. More keys are added below
            // depending on the branch.
            var navigationParameters = new NavigationParameters
            {
                { StringConstants.ProfileViewModel, profileResult.Data.Email },
                { StringConstants.CountriesList, _countryManager.Countries },
                { StringConstants.CountryItem, SelectedCountry }
            };
            
            var invitationResult = await ProcessRequest(GetInvitations);

            // If the invitation request fails, no navigation happens; NextStep only hides the
            // loader and the user stays here.
            if (invitationResult.IsSuccessful)
            { 
                // When both ids are empty, the user is treated as not registered; otherwise the
                // existing account and contact ids are passed on as registered.
                switch (UserContext.AccountId.IsNullOrEmpty() && UserContext.ContactId.IsNullOrEmpty())
                {
                    case true:

                        await GetInvitationsWithAccountSetup(navigationParameters, invitationResult.Data?.ToList());

                        break;

                    case false:

                        navigationParameters.Add(StringConstants.RegistrationStatus, RegistrationStatus.Registered);
                        navigationParameters.Add(StringConstants.NewCompanyAccountId, UserContext.AccountId);
                        navigationParameters.Add(StringConstants.NewCompanyContactId, UserContext.ContactId);
                        navigationParameters.Add(StringConstants.ShowAccountSetup, true);

                        // Pending invitations take priority, so the payment method check and the
                        // later pages are skipped.
                        if (!invitationResult.Data.IsNullOrEmpty())
                        {
                            navigationParameters.Add(StringConstants.PendingInvitation, invitationResult.Data.ToList());

                            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, PendingInvitationPageViewModel>(navigationParameters);

                            return;
                        }

                        if (_isCommercial)
                        {
                            navigationParameters.Add(StringConstants.IsCommercial, _isCommercial);
                        }
                        
                        // This may add the available payment method types to the parameters before
                        // the add card page is shown.
                        var isCompanyEmployeeOrSchoolSupervisor = await GetCompanyEmployeesSchoolSupervisorInformationAndShowAddCardPage(navigationParameters);

                        switch (isCompanyEmployeeOrSchoolSupervisor)
                        {
                            case true:

                                // The add card flow runs in the onboarding scenario only for users
                                // whose company payment methods include the employee or supervisor
                                // type.
                                await _addCardCoordinator.NavigateToAddCardPage(
                                    navigationParameters,
                                    PaymentNavigationScenario.OnBoarding);

                                break;

                            case false:

                                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, CompleteProfilePageViewModel>(navigationParameters);
                                break;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Handles an unregistered user: pending invitations lead to the invitation page, and
        /// otherwise the user goes to company account setup, carrying the commercial flag when it
        /// is set.
        /// </summary>
        private async Task GetInvitationsWithAccountSetup(
            NavigationParameters navigationParameters,
            IList<Invite> pendingInvitation)
        {
            navigationParameters.Add(StringConstants.RegistrationStatus, RegistrationStatus.NotRegistered);
            navigationParameters.Add(StringConstants.ShowAccountSetup, true);

            if (!pendingInvitation.IsNullOrEmpty())
            {
                navigationParameters.Add(StringConstants.PendingInvitation, pendingInvitation);

                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, PendingInvitationPageViewModel>(navigationParameters);
            }
            else
            {
                if (_isCommercial)
                {
                    navigationParameters.Add(StringConstants.IsCommercial, _isCommercial);
                }

                await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, SetupCompanyAccountPageViewModel>(navigationParameters);
            }
        }

        private async Task<bool> GetCompanyEmployeesSchoolSupervisorInformationAndShowAddCardPage(NavigationParameters navigationParameters)
        {
            var result = await ProcessRequest(GetAvailableCompanyPaymentMethods);

            // Both success and the specific method type are required; any other result returns
            // false, which leads to the complete profile page.
            if (result.IsSuccessful && result.Data.Contains(PaymentMethodType.CompanyEmployeeOrSchoolOfSupervisor))
            {
                navigationParameters.Add(StringConstants.AvailablePaymentMethodTypes, result.Data);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends the selected country's three-letter code with the current auth token.
        /// SelectedCountry cannot be null here because the next command is disabled without it.
        /// </summary>
        private Task<ResponseData<Profile>> GetProfile() => 
            _registrationRemoteService.SetProfileCountry(SelectedCountry.IsoCodeThreeLetter, _authService.Token);

        private Task<ResponseData<IEnumerable<Invite>>> GetInvitations() => 
            _invitationRemoteService.GetInvitations();

        /// <summary>
        /// Asks only for the methods valid at the onboarding location, which the employee or
        /// supervisor check above relies on.
        /// </summary>
        private Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailableCompanyPaymentMethods() =>
            _paymentRemoteService.GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType.OnBoarding);
        #endregion
    }
}
