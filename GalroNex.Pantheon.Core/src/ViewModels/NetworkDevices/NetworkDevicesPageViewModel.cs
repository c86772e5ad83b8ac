/*
 * Runs a two-tab page where index 0 shows network devices and index 1 shows priority internet
 * password settings, each driven by a child view model that this page initializes, forwards
 * navigation to and destroys. Initialization asks the remote service whether priority internet is
 * enabled and initializes the settings child only when it is. The devices child is initialized in
 * every case. On arrival, a navigation source parameter may switch the page to tab 1, but only
 * when the permission flag is already true, and in this class that flag is set only by
 * InitializeAwareAsync. Unauthenticated deep links are sent to login through the auth coordinator.
 */
namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    using System.Threading;
    using System.Threading.Tasks;

    using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
    using GalroNex.Pantheon.Core.Common;
    using GalroNex.Pantheon.Core.Common.Abstractions;
    using GalroNex.Pantheon.Core.Common.ViewModels;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Models.Models.Common;

    public class NetworkDevicesPageViewModel : BaseViewModel, IDeepLinkAware
    {
        /// <summary>
        /// Tab position: 0 is devices and 1 is settings. Any other value makes OnNavigatedToAsync
        /// forward to neither child.
        /// </summary>
        private int selectedIndex;
        private NetworkDevicesViewModel networkDevicesViewModel;
        private PriorityInternetPasswordSettingsViewModel priorityInternetPasswordSettingsViewModel;
        private readonly IAccountNetworkConfigurationsRemoteService accountNetworkConfigurationsRemoteService;
        private readonly IAuthCoordinator authCoordinator;
        private readonly IAuthService authService;
        /// <summary>
        /// Stays false when the remote permission call fails, which keeps tab 1 unreachable by deep
        /// link.
        /// </summary>
        private bool hasPriorityInternetPermission;
        public NetworkDevicesPageViewModel(
            IBaseService baseService,
            NetworkDevicesViewModel networkDevicesViewModel,
            PriorityInternetPasswordSettingsViewModel priorityInternetPasswordSettingsViewModel,
            IAccountNetworkConfigurationsRemoteService accountNetworkConfigurationsRemoteService,
            IAuthCoordinator authCoordinator,
            IAuthService authService)
            : base(baseService)
        {
            this.accountNetworkConfigurationsRemoteService = accountNetworkConfigurationsRemoteService;
            // Starts on the devices tab, so that tab is the default when no deep link changes it.
            this.SelectedIndex = 0;
            // Both children get a back reference to this page before they are exposed through the
            // bindable properties.
            networkDevicesViewModel.ParentViewModel = this;
            priorityInternetPasswordSettingsViewModel.ParentViewModel = this;
            this.NetworkDevicesViewModel = networkDevicesViewModel;
            this.PriorityInternetPasswordSettingsViewModel = priorityInternetPasswordSettingsViewModel;
            this.authCoordinator = authCoordinator;
            this.authService = authService;
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader(false);
            await base.InitializeAwareAsync(navigationParameters);
            var isPriorityInternetEnabledResponse =
                await accountNetworkConfigurationsRemoteService.GetIfUserHasPriorityInternetEnabled();
            // On an unsuccessful response the flag keeps its previous value, which is false on a
            // fresh instance.
            if (isPriorityInternetEnabledResponse.IsSuccessful)
            {
                HasPriorityInternetPermission = isPriorityInternetEnabledResponse.Data.IsPiEnabled;
            }

            // Skips the settings child's initialization when the user lacks permission.
            if (HasPriorityInternetPermission)
            {
                await this.PriorityInternetPasswordSettingsViewModel.InitializeAwareAsync(navigationParameters);
            }

            // The devices child is initialized regardless of the permission result.
            await NetworkDevicesViewModel.InitializeAwareAsync(navigationParameters);

            HideLoader(false);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader(false);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Runs before SelectedIndex is read, so a deep-link tab switch decides which child
            // receives the navigation call.
            HandleDeepLinkData(navigationParameters);
            var selectedIndex = this.SelectedIndex;

            // Only the currently selected child is notified of this navigation.
            switch (selectedIndex)
            {
                case 0:
                    await NetworkDevicesViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case 1:
                    await PriorityInternetPasswordSettingsViewModel.OnNavigatedToAsync(
                        navigationParameters,
                        cancellationToken);
                    break;
            }

            HideLoader(false);
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // An open popup blocks every kind of navigation away, and it is checked before the
            // navigation mode.
            if (PriorityInternetPasswordSettingsViewModel.IsPopupOpen)
            {
                return false;
            }

            // Null parameters make both comparisons false, so the call falls through to the base
            // check.
            if (navigationParameters?.NavigationMode == NavigationMode.Back
                || navigationParameters?.NavigationMode == NavigationMode.TabSelection)
            {
                // Back and tab-selection navigation leave the decision to the settings child, even
                // when the devices tab is showing.
                return await PriorityInternetPasswordSettingsViewModel.CanNavigateFromTabAsync();
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        /// <summary>
        /// Returns false and redirects to login only when a navigation source is present and the
        /// user is not authenticated. Without a source it returns true even for an unauthenticated
        /// user.
        /// </summary>
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParameterKeys.NavigationSource, out string navigationSource)
                && !this.authService.IsAuthenticated)
            {
                await this.ProceedAsUnauthenticatedUser(navigationSource);
                return false;
            }

            return true;
        }

        private void HandleDeepLinkData(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParameterKeys.NavigationSource, out string navigationSource)
            )
            {
                var selectedIndex = this.GetSelectedIndex(navigationSource);
                // A PriorityInternetPassword source maps to 1 and is applied only with permission.
                // A NetworkDevices or unknown source maps to 0 and is never applied here, so an
                // index already set to 1 stays 1.
                if (selectedIndex == 1 && this.HasPriorityInternetPermission)
                {
                    this.SelectedIndex = selectedIndex;
                }
            }
        }

        private int GetSelectedIndex(string navigationSource)
        {
            // Unrecognized sources fall back to 0.
            var selectedIndex = 0;
            switch (navigationSource)
            {
                case NavigationSourceTypes.NetworkDevices:
                    selectedIndex = 0;
                    break;
                case NavigationSourceTypes.PriorityInternetPassword:
                    selectedIndex = 1;
                    break;
            }

            return selectedIndex;
        }

        private async Task ProceedAsUnauthenticatedUser(string navigationSource)
        {
            // The login request restores state and uses regular login, while the second set
            // carries the original source forward to the Account tab navigation.
            var navigationParameterForLogin = new NavigationParameters
            {
                { NavigationParameterKeys.RestoreState, true },
                {
                    NavigationParameterKeys.LoginType,
                    LoginType.Regular
                }
            };
            var deepLinkNavigationParameters = new NavigationParameters
            {
                { NavigationParameterKeys.NavigationSource, navigationSource }
            };

            // The stack is reset to root before the coordinator starts the authenticated
            // navigation.
            await this.NavigationService.NavigateBackToRootAsync();
            await this.authCoordinator.NavigateAuthenticatedDeeplinkTab(
                navigationParameterForLogin,
                deepLinkNavigationParameters,
                GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Account);
        }

        public NetworkDevicesViewModel NetworkDevicesViewModel
        {
            get => this.networkDevicesViewModel;
            set => SetProperty(ref this.networkDevicesViewModel, value);
        }

        public PriorityInternetPasswordSettingsViewModel PriorityInternetPasswordSettingsViewModel
        {
            get => this.priorityInternetPasswordSettingsViewModel;
            set => SetProperty(ref this.priorityInternetPasswordSettingsViewModel, value);
        }

        public int SelectedIndex
        {
            get => this.selectedIndex;
            set => SetProperty(ref this.selectedIndex, value);
        }


        public bool HasPriorityInternetPermission
        {
            get => this.hasPriorityInternetPermission;
            set => SetProperty(ref this.hasPriorityInternetPermission, value);
        }


        /// <summary>
        /// Children are torn down before the base, and the null-conditionals skip a child that was
        /// never assigned.
        /// </summary>
        public override void Destroy()
        {
            this.NetworkDevicesViewModel?.Destroy();
            this.PriorityInternetPasswordSettingsViewModel?.Destroy();
            base.Destroy();
        }
    }
}
