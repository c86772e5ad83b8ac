/*
 * Picks the first real page once navigation reaches the startup page. It may first wait for
 * initialization, then tries three routes in order: a pending deep link, a restored saved user
 * flow, and finally either onboarding or the profile coordinator. Each successful route sets
 * IsInitialized on the initializator. The deep-link and user-flow routes also clear the saved
 * user-flow state.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.ViewModels.Main
{
    public sealed class StartupPageViewModel : BaseViewModel, IOnNavigatedToAwareAsync
    {
        private readonly IInitializator _initializator;
        private readonly ISettings _settings;
        private readonly IDeepLinkingNavigation _deepLinkingNavigation;
        private readonly IUserFlowBuilder _userFlowBuilder;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IProfileCoordinator _profileCoordinator;

        public StartupPageViewModel(
            IBaseService baseService,
            IInitializator initializator,
            ISettings settings,
            IDeepLinkingNavigation deepLinkingNavigation,
            IUserFlowBuilder userFlowBuilder,
            IDeviceInfo deviceInfo,
            IProfileCoordinator profileCoordinator)
            : base(baseService)
        {
            _initializator = initializator;
            _settings = settings;
            _deepLinkingNavigation = deepLinkingNavigation;
            _userFlowBuilder = userFlowBuilder;
            _deviceInfo = deviceInfo;
            _profileCoordinator = profileCoordinator;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            System.Threading.CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Initialization is awaited only on iOS, or when the show-popup parameter is present
            // and true; otherwise routing can start before initialization has finished.
            if (_deviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS
                || (navigationParameters.TryGetValue(Constants.ShowPopupNavigationParameterKey, out bool showPopup) && showPopup))
            {
                await _initializator.Initialized.Value;
            }

            // A deep link takes priority over a restored flow, and simple setup runs only when
            // both of them return false.
            var isDeepLinkNavigationSucceeded = await DoDeepLinkNavigation();
            if (!isDeepLinkNavigationSucceeded)
            {
                var isUserFlowNavigationSucceeded = await DoUserFlowNavigation();
                if (!isUserFlowNavigationSucceeded)
                {
                    await DoSimpleSetup();
                }
            }
        }

        private async Task DoSimpleSetup()
        {
            // Users who have not viewed onboarding get a navigation page rooted at onboarding;
            // everyone else is handed to the profile coordinator.
            if (!_settings.HasViewedOnboarding)
            {
                await NavigationService.SetMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel,
                    OnboardingPageViewModel>();
            }
            else
            {
                await _profileCoordinator.NavigateToMainOrCompleteProfilePage();
            }

            // This is set after the awaited navigation, so IsInitialized turns true only once the
            // first page has been placed.
            _initializator.IsInitialized = true;
        }

        private async Task<bool> DoDeepLinkNavigation()
        {
            if (_deepLinkingNavigation.PendingLink is not null)
            {
                // If this returns false, the method reports failure without setting IsInitialized
                // or clearing saved flow state, and nothing here clears the pending link.
                var navigated = await _deepLinkingNavigation.Navigate(_deepLinkingNavigation.PendingLink);

                if (navigated)
                {
                    _initializator.IsInitialized = true;
                    _userFlowBuilder.ClearUserFlowState();
                    return true;
                }
            }

            return false;
        }

        private async Task<bool> DoUserFlowNavigation()
        {
            // When no restore is in progress, the stored flow is cleared and the caller falls back
            // to simple setup.
            if (!_initializator.IsRestoringUserFlow)
            {
                _userFlowBuilder.ClearUserFlowState();
                return false;
            }
            
            var userFlowState = _userFlowBuilder.RestoreUserFlowState();
            if (userFlowState is null)
            {
                _userFlowBuilder.ClearUserFlowState();
                return false;
            }

            // A saved tab index rebuilds the stack under the authorized tabbed page and passes the
            // index along; without one, the segments are replayed under the application navigation
            // page.
            if (userFlowState.TabIndex is not null)
            {
                await NavigationService.RestoreMainPageAsync<MainAuthorizedTabbedPageViewModel>(
                    userFlowState.NavigationSegments, userFlowState.TabIndex);
            }
            else
            {
                await NavigationService.RestoreMainPageAsync<ApplicationNavigationPageViewModel>(
                    userFlowState.NavigationSegments);
            }

            _initializator.IsInitialized = true;
            _userFlowBuilder.ClearUserFlowState();
            return true;
        }
    }
}
