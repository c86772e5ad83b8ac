/*
 * Decides which page becomes the app's root when the startup page is shown. On iOS, or when a true
 * post-notifications flag is passed, it first waits for initialization to finish. RestoreState
 * then tries a pending deep link, then a saved user flow. If neither navigates, routing falls back
 * to onboarding, the authorized tabs or the login welcome page. Saved user flow state is cleared
 * on every return path of RestoreState, and the initializator is marked initialized once a root
 * page is set.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Main
{
    public class StartupPageViewModel : BaseViewModel, IOnNavigatedToAwareAsync
    {
        private readonly IInitializator _initializator;
        private readonly IAuthService _authService;
        private readonly ISettings _settingsService;
        private readonly IDeepLinkingNavigation _deepLinkingNavigation;
        private readonly IUserFlowBuilder _userFlowBuilder;
        private readonly IDeviceInfo _deviceInfo;

        public StartupPageViewModel(
            IBaseService baseService,
            IInitializator initializator,
            IAuthService authService,
            ISettings settings,
            IDeepLinkingNavigation deepLinkingNavigation,
            IUserFlowBuilder userFlowBuilder,
            IDeviceInfo deviceInfo)
            : base(baseService)
        {
            _initializator = initializator;
            _authService = authService;
            _settingsService = settings;
            _deepLinkingNavigation = deepLinkingNavigation;
            _userFlowBuilder = userFlowBuilder;
            _deviceInfo = deviceInfo;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // A missing IS_POST_NOTIFICATIONS key leaves isPostNotifications false, so off iOS the
            // wait happens only when the key is present and true.
            if (_deviceInfo.Platform == DevicePlatform.iOS || (navigationParameters.TryGetValue(ParameterKeys.IS_POST_NOTIFICATIONS, out bool isPostNotifications) && isPostNotifications))
            {
                // Awaiting the task behind Initialized keeps navigation from starting before
                // initialization completes.
                await _initializator.Initialized.Value;
            }

            var isRestored = await RestoreState();
            if (!isRestored)
            {
                // Onboarding is checked before authentication, so an authenticated user who has
                // not viewed onboarding still lands on onboarding.
                if (!_settingsService.HasViewedOnboarding)
                {
                    await NavigationService.SetMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>();
                }
                else if (_authService.IsAuthenticated)
                {
                    await NavigationService.SetMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                }
                else
                {
                    await NavigationService.SetMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
                }
            }

            // Set on every path, including after RestoreState has already set it.
            _initializator.IsInitialized = true;
        }

        /// <summary>
        /// Returns true only when it navigated, either to a deep link or to a restored user flow.
        /// </summary>
        private async Task<bool> RestoreState()
        {
            if (_deepLinkingNavigation.PendingLink != null)
            {
                // If the deep link fails to navigate, control falls through to user flow
                // restoration instead of returning.
                var result = await _deepLinkingNavigation.Navigate(_deepLinkingNavigation.PendingLink);
                if (result)
                {
                    _initializator.IsInitialized = true;
                    _userFlowBuilder.ClearUserFlowState();
                    return true;
                }
            }

            if (_initializator.IsRestoringUserFlow)
            {
                var userFlowState = _userFlowBuilder.RestoreUserFlowState();

                if (userFlowState != null)
                {
                    // A non-null TabIndex restores the tabbed authorized page with that tab
                    // selected. Otherwise the segments are restored under the plain navigation
                    // page.
                    if (userFlowState.TabIndex != null)
                    {
                        await NavigationService.RestoreMainPageAsync<MainAuthorizedTabbedPageViewModel>(userFlowState.NavigationSegments!, userFlowState.TabIndex);
                    }
                    else
                    {
                        await NavigationService.RestoreMainPageAsync<ApplicationNavigationPageViewModel>(userFlowState.NavigationSegments!);
                    }

                    _initializator.IsInitialized = true;
                    _userFlowBuilder.ClearUserFlowState();
                    return true;
                }
            }

            // Nothing was restored, so the saved flow is cleared and the caller uses its default
            // routing.
            _userFlowBuilder.ClearUserFlowState();
            return false;
        }
    }
}
