/*
 * Chooses the app's root page once authentication state is known. Unauthenticated users go to the
 * login welcome page. Registered users under external registration whose profile has no country go
 * to country setup. Everyone else lands on the main tabbed page, and only the
 * external-registration case triggers a remote profile fetch.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public class ProfileCoordinator : IProfileCoordinator
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthService _authService;
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;

        public ProfileCoordinator(INavigationService navigationService, IAuthService authService, IProfileRemoteService profileRemoteService, IUiConfigurationRemoteService uiConfigurationRemoteService)
        {
            _navigationService = navigationService;
            _authService = authService;
            _profileRemoteService = profileRemoteService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
        }
        
        /// <summary>
        /// Each branch ends in exactly one navigation call and then returns, so each call changes
        /// the root page at most once.
        /// </summary>
        public async Task NavigateToMainOrCompleteProfilePage(CancellationToken cancellationToken = default)
        {
            if (!_authService.IsAuthenticated)
            {
                await _navigationService.SetMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
                return;
            }

            // The profile is fetched only when external registration is enabled and the user is a
            // registered user; any other authentication type goes straight to the main page.
            if (_uiConfigurationRemoteService.UiConfiguration.UseExternalRegistration && _authService.AuthenticationType == AuthenticationType.RegisteredUser)
            {
                var response = await _profileRemoteService.GetMyProfile(cancellationToken);
            
                // A failed fetch or missing profile data is not treated as an error here; it falls
                // through to the main page just like a profile that already has a country.
                if (response.IsSuccessful && response.Data != null && response.Data.CountryIsoCode is null)
                {
                    await _navigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, SetupProfileCountryPageViewModel>();
                    return;
                }
            }

            await _navigationService.SetMainPageAsync<MainAuthorizedTabbedPageViewModel>();
        }
    }
}
