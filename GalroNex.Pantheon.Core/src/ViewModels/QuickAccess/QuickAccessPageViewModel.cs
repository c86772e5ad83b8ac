/*
 * Runs a tabbed quick-access screen. One parent view model owns seven child tab view models, makes
 * itself their parent, and passes navigation, app lifecycle and destroy calls on to them. On first
 * arrival it picks the starting tab from an optional tab index and then an optional deep link
 * path. It checks access card availability and virtual office entitlements through remote
 * services, and falls back to the unlock door tab when the chosen tab is unavailable. Only the
 * selected child is then asked to load its data. Other tabs load when the user switches to them
 * through SelectedTabCommand, and access card deep links require sign-in and an availability check
 * first.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Threading;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Implements IDeepLinkAware through CanPreloadDeeplinkData, which can refuse an access card
    /// deep link by starting sign-in or by sending the user to the home tab.
    /// </summary>
    public sealed class QuickAccessPageViewModel : BaseMenuViewModel, IDeepLinkAware
    {
        private readonly IAuthCoordinator _authCoordinator;
        private readonly IVirtualOfficesRemoteService _virtualOfficesRemoteService;
        private readonly IAccessCardRemoteService _accessCardRemoteService;

        private WorldKeyPinViewModel worldKeyPinViewModel;
        private MembershipsViewModel membershipsViewModel;
        private VirtualOfficesViewModel virtualOfficesViewModel;
        private AuthenticationCodeViewModel authenticationCodeViewModel;
        private UnlockDoorInfoViewModel unlockDoorViewModel;
        private BenefitsViewModel benefitsViewModel;
        private AccessCardViewModel accessCardViewModel;
        private bool hasVirtualOffices;
        private int selectedIndex;
        private bool isAccessCardAvailable;

        /// <summary>
        /// Set to true on each arrival that passes the memberships back-navigation shortcut, and
        /// cleared in OnNavigatedFromAsync. LoadTabsData forwards navigation to the unlock door
        /// child only while it is true.
        /// </summary>
        private bool unlockDoorTabAlreadySelected;
        /// <summary>
        /// Re-entrancy guard for OnNavigatedToAsync. While it is true, a nested arrival only runs
        /// the base handler. Each exit of the first-run branch that is shown clears it again.
        /// </summary>
        private bool firstNavigationExecuted;
        /// <summary>
        /// Filled once in the constructor from the UI configuration and never changed afterwards,
        /// so the setter raises no change notification.
        /// </summary>
        private bool hasPartnerOffers;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly INavigationBar navigationBar;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<BaseViewModel> selectedTabCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand loginOrRegisterCommand;

        /// <summary>
        /// Resolves services and children from the dependency wrapper. It chooses the unlock door
        /// tab before any navigation parameter is known and computes NoAccess from the
        /// authentication state at construction time.
        /// </summary>
        public QuickAccessPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<QuickAccessPageViewModel> dependencyWrapper) : base(
            baseService,
            dependencyWrapper.Get<IAuthService>())
        {
            _authCoordinator = dependencyWrapper.Get<IAuthCoordinator>();
            _virtualOfficesRemoteService = dependencyWrapper.Get<IVirtualOfficesRemoteService>();
            _accessCardRemoteService = dependencyWrapper.Get<IAccessCardRemoteService>();
            // A missing UI configuration counts as having no partner offers.
            HasPartnerOffers = dependencyWrapper.Get<IUiConfigurationRemoteService>().UiConfiguration?.HasPartnerOffers ?? false;
            navigationBar = new NavigationBar(baseService.NavigationService, dependencyWrapper.Get<IAuthService>(), baseService.UserContext, _authCoordinator, TabType.QuickAccess);

            SelectedIndex = (int)QuickAccessTab.UnlockDoor;
            HasBottomNavigationBar = true;
            // NoAccess is recomputed later only when the user context reports a change named
            // NoAccess.
            NoAccess = CalculateNoAccess();

            // Each child gets ParentViewModel before it is assigned to its bound property, so the
            // change notifications raised below publish children that are already linked to this
            // parent.
            WorldKeyPinViewModel worldKeyPinVM = dependencyWrapper.Get<WorldKeyPinViewModel>();
            worldKeyPinVM.ParentViewModel = this;
            MembershipsViewModel membershipsVM = dependencyWrapper.Get<MembershipsViewModel>();
            membershipsVM.ParentViewModel = this;
            VirtualOfficesViewModel virtualOfficesVM = dependencyWrapper.Get<VirtualOfficesViewModel>();
            virtualOfficesVM.ParentViewModel = this;
            UnlockDoorInfoViewModel unlockDoorVM = dependencyWrapper.Get<UnlockDoorInfoViewModel>();
            unlockDoorVM.ParentViewModel = this;
            BenefitsViewModel benefitsVM = dependencyWrapper.Get<BenefitsViewModel>();
            benefitsVM.ParentViewModel = this;
            AuthenticationCodeViewModel authenticationCodeVM = dependencyWrapper.Get<AuthenticationCodeViewModel>();
            authenticationCodeVM.ParentViewModel = this;
            AccessCardViewModel accessCardVM = dependencyWrapper.Get<AccessCardViewModel>();
            accessCardVM.ParentViewModel = this;

            WorldKeyPinViewModel = worldKeyPinVM;
            MembershipsViewModel = membershipsVM;
            VirtualOfficesViewModel = virtualOfficesVM;
            UnlockDoorViewModel = unlockDoorVM;
            BenefitsViewModel = benefitsVM;
            AuthenticationCodeViewModel = authenticationCodeVM;
            AccessCardViewModel = accessCardVM;

            loginOrRegisterCommand = new CustomAsyncCommand(OnLoginOrRegisterCommandExecute);
            // The tab command receives the child view model of the tab the user picked.
            selectedTabCommand = new CustomAsyncCommand<BaseViewModel>(OnSelectedTabCommandExecute);
        }

        /// <summary>
        /// NavigationBar object for bindings purposes
        /// </summary>
        public INavigationBar NavigationBar
        {
            get => navigationBar;
        }

        /// <summary>
        /// Command triggered when the user selects a tab in the bottom bar.
        /// </summary>
        public IAsyncCommand<BaseViewModel> SelectedTabCommand
        {
            get => selectedTabCommand;
        }

        /// <summary>
        /// Command triggered when the user chooses to log in or register.
        /// </summary>
        public IAsyncCommand LoginOrRegisterCommand
        {
            get => loginOrRegisterCommand;
        }

        /// <summary>
        /// Exposed for bindings. Its value is fixed for this instance's lifetime.
        /// </summary>
        public bool HasPartnerOffers
        {
            get => hasPartnerOffers;
            private set => hasPartnerOffers = value;
        }

        /// <summary>
        /// WorldkeyPin viewmodel
        /// </summary>
        public WorldKeyPinViewModel WorldKeyPinViewModel
        {
            get => worldKeyPinViewModel;
            set => SetProperty(ref worldKeyPinViewModel, value);
        }

        /// <summary>
        /// Memberships viewmodel
        /// </summary>
        public MembershipsViewModel MembershipsViewModel
        {
            get => membershipsViewModel;
            set => SetProperty(ref membershipsViewModel, value);
        }

        /// <summary>
        /// Virtual Offices viewmodel
        /// </summary>
        public VirtualOfficesViewModel VirtualOfficesViewModel
        {
            get => virtualOfficesViewModel;
            set => SetProperty(ref virtualOfficesViewModel, value);
        }

        /// <summary>
        /// Authentication code viewmodel
        /// </summary>
        public AuthenticationCodeViewModel AuthenticationCodeViewModel
        {
            get => authenticationCodeViewModel;
            set => SetProperty(ref authenticationCodeViewModel, value);
        }

        /// <summary>
        /// UnlockDoor viewmodel
        /// </summary>
        public UnlockDoorInfoViewModel UnlockDoorViewModel
        {
            get => unlockDoorViewModel;
            set => SetProperty(ref unlockDoorViewModel, value);
        }

        /// <summary>
        /// Benefits viewmodel
        /// </summary>
        public BenefitsViewModel BenefitsViewModel
        {
            get => benefitsViewModel;
            set => SetProperty(ref benefitsViewModel, value);
        }

        /// <summary>
        /// Access card viewmodel
        /// </summary>
        public AccessCardViewModel AccessCardViewModel
        {
            get => accessCardViewModel;
            set => SetProperty(ref accessCardViewModel, value);
        }

        /// <summary>
        /// Flag indicating if the user has an active virtual office
        /// </summary>
        public bool HasVirtualOffices
        {
            get => hasVirtualOffices;
            set => SetProperty(ref hasVirtualOffices, value);
        }

        /// <summary>
        /// Flag indicating if the access card is available for the user
        /// </summary>
        public bool IsAccessCardAvailable
        {
            get => isAccessCardAvailable;
            set => SetProperty(ref isAccessCardAvailable, value);
        }

        /// <summary>
        /// Selected index
        /// </summary>
        public int SelectedIndex
        {
            get => selectedIndex;
            // Holds a QuickAccessTab value cast to int. The navigation parameter, deep links and
            // the availability fallback in LoadTabsData all write it.
            set => SetProperty(ref selectedIndex, value);
        }

        /// <inheritdoc/>
        public async override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Of the children, only the authentication code view model is told that the screen was
            // left.
            await base.OnNavigatedFromAsync(navigationParameters);
            await AuthenticationCodeViewModel.OnNavigatedFromAsync(navigationParameters);
            unlockDoorTabAlreadySelected = false;
        }

        /// <inheritdoc/>
        public async override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Coming back with no SourceType while the memberships tab is shown skips everything,
            // including the base handler and the flag update, so no tab data is reloaded.
            if (navigationParameters.NavigationMode == NavigationMode.Back && navigationParameters.SourceType == null && SelectedIndex == (int)QuickAccessTab.Memberships)
            {
                return;
            }

            unlockDoorTabAlreadySelected = true;

            // A nested arrival during a first-run load only runs the base handler, so data is not
            // loaded twice.
            if (firstNavigationExecuted)
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                return;
            }

            firstNavigationExecuted = true;
            // An explicit tab index is applied first, and a deep link path in CheckDeepLinks then
            // overrides it. For example, an index for Benefits plus a path for Memberships ends on
            // Memberships.
            if (navigationParameters.TryGetValue<int>(NavigationParametersKeys.TabNavigationKey, out int tabNavigationKey))
            {
                SelectedIndex = tabNavigationKey;
            }

            // A refused access card deep link returns without running the base handler.
            // CheckAvailability has already moved the user to the home tab in that case.
            if (!await CheckDeepLinks(navigationParameters))
            {
                firstNavigationExecuted = false;
                return;
            }

            // Bindings are refreshed because the sign-in state may have changed while the screen
            // was away.
            OnPropertyChanged(nameof(IsAuthenticated));
            // Anonymous users, and users without the quick access permission, trigger no remote
            // calls and no child loading.
            if (IsAuthenticated && !NoAccess)
            {
                await LoadTabsData(navigationParameters, cancellationToken);
            }

            firstNavigationExecuted = false;
            // The parameters are marked as no longer first navigation before the base handler sees
            // them.
            navigationParameters.Update(NavigationParametersKeys.FirstNavigationKey, false);
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        protected override void OnUserContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnUserContextPropertyChanged(sender, e);
            // Ordinal match on the property name, so changes to other user context properties
            // leave NoAccess untouched.
            if (e.PropertyName.Equals(nameof(NoAccess), StringComparison.Ordinal))
            {
                NoAccess = CalculateNoAccess();
            }
        }

        /// <inheritdoc />
        public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // Only deep links that map to the access card tab are gated. No path, or any other
            // tab, returns true.
            if (navigationParameters.TryGetValue<string>(NavigationParametersKeys.DeeplinkPath, out var path))
            {
                var newIndex = GetNewIndex(path);

                if (newIndex == (int)QuickAccessTab.AccessCard)
                {
                    if (!IsAuthenticated)
                    {
                        // An anonymous user is sent to sign-in carrying the deep link path, and
                        // the link is refused for now.
                        await RequireAuthenticationForDeepLink(path);
                        return false;
                    }

                    return await CheckAvailability();
                }
            }

            return true;
        }

        /// <inheritdoc/>
        public override void Destroy()
        {
            // Children are destroyed before the base view model.
            WorldKeyPinViewModel.Destroy();
            MembershipsViewModel.Destroy();
            VirtualOfficesViewModel.Destroy();
            AuthenticationCodeViewModel.Destroy();
            UnlockDoorViewModel.Destroy();
            BenefitsViewModel.Destroy();
            AccessCardViewModel.Destroy();
            base.Destroy();
        }

        /// <summary>
        /// Loads the availability data and the data of the selected tab.
        /// </summary>
        private async Task LoadTabsData(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // The two checks run one after another, and both finish before the fallback test
            // below. A failed request leaves the earlier flag value in place, and
            // IsAccessCardAvailable starts out false.
            await CheckAccessCardAvailability(cancellationToken);
            await CheckIfUserHasVirtualOfficeEntitilements(cancellationToken);

            // Example: SelectedIndex is VirtualOffices and the entitlement list comes back empty,
            // so HasVirtualOffices is false and the screen opens on UnlockDoor. The same happens
            // for AccessCard when availability is false.
            if (((SelectedIndex == (int)QuickAccessTab.VirtualOffices) && !HasVirtualOffices)
                || ((SelectedIndex == (int)QuickAccessTab.AccessCard) && !IsAccessCardAvailable))
            {
                SelectedIndex = (int)QuickAccessTab.UnlockDoor;
            }
            firstNavigationExecuted = false;
            int position = SelectedIndex;
            // Only the selected child receives OnNavigatedToAsync. An index outside the known tabs
            // loads nothing.
            switch (position)
            {
                case (int)QuickAccessTab.UnlockDoor:
                    // Two posible calls, one from Quickaccess, one from Deeklink (if is a deeplink OnAppear will be called after onNavigated)
                    if (unlockDoorTabAlreadySelected)
                    {
                        await UnlockDoorViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    }

                    break;
                case (int)QuickAccessTab.WorldkeyPin:
                    await WorldKeyPinViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)QuickAccessTab.Memberships:
                    await MembershipsViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)QuickAccessTab.VirtualOffices:
                    await VirtualOfficesViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)QuickAccessTab.Benefits:
                    await BenefitsViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)QuickAccessTab.AuthenticationCode:
                    await AuthenticationCodeViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                case (int)QuickAccessTab.AccessCard:
                    await AccessCardViewModel.OnNavigatedToAsync(navigationParameters, cancellationToken);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Selects the tab requested by a deep link, if any.
        /// </summary>
        /// <returns>False when the requested tab is not available</returns>
        private async Task<bool> CheckDeepLinks(INavigationParameters navigationParameters)
        {
            // Unlike CanPreloadDeeplinkData, this does not check sign-in. Every path maps to some
            // tab, and unknown paths map to UnlockDoor, so any deep link replaces the tab index
            // set from TabNavigationKey.
            if (navigationParameters.TryGetValue<string>(NavigationParametersKeys.DeeplinkPath, out var path))
            {
                var newIndex = GetNewIndex(path);

                if (newIndex == (int)QuickAccessTab.AccessCard)
                {
                    if (!await CheckAvailability())
                    {
                        return false;
                    }
                }

                SelectedIndex = newIndex;
            }

            return true;
        }

        private async Task RequireAuthenticationForDeepLink(string path)
        {
            // The sign-in request is flagged as a deep link with the regular login type. The
            // second parameter set carries the path to reopen on the quick access tab after
            // sign-in.
            var authenticationParameters = new NavigationParameters
            {
                { NavigationParametersKeys.IsDeeplinkKey, true },
                { NavigationParametersKeys.LoginTypeKey, LoginType.Regular }
            };
            var deeplinkParameters = new NavigationParameters
            {
                { NavigationParametersKeys.DeeplinkPath, path }
            };

            await _authCoordinator.NavigateAuthenticatedDeeplinkTab(authenticationParameters, deeplinkParameters, TabType.QuickAccess.ToString());
        }

        /// <summary>
        /// Check if the ISR pass tab is enabled in the current config and the user has access.
        /// </summary>
        /// <returns>False when the access card is not available</returns>
        private async Task<bool> CheckAvailability()
        {
            // Runs with CancellationToken.None, so the caller's navigation token cannot cancel it.
            var result = await ProcessRequest(() => _accessCardRemoteService.CheckAvailability(CancellationToken.None));

            // Only a successful answer of false blocks the tab and switches to Home. A failed
            // request returns true and lets the tab open.
            if (result.IsSuccessful && !result.Data)
            {
                await NavigationService.SelectTab(null, TabType.Home);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A tab the user selects loads its own data through OnSwitchedTo.
        /// </summary>
        private async Task OnSelectedTabCommandExecute(BaseViewModel viewModel)
        {
            // A child that does not implement ITabSwitchedToAware, or a null parameter, is
            // ignored.
            if (viewModel is ITabSwitchedToAware tab)
            {
                await tab.OnSwitchedTo();
            }
        }

        private async Task OnLoginOrRegisterCommandExecute()
        {
            await _authCoordinator.AuthenticateOnTab(TabType.QuickAccess);
        }

        private async Task CheckAccessCardAvailability(CancellationToken cancellationToken = default)
        {
            // The loader is shown around the request. IsAccessCardAvailable changes only when the
            // request succeeds.
            ShowLoader(false);

            var result = await ProcessRequest(() => _accessCardRemoteService.CheckAvailability(cancellationToken));

            if (result.IsSuccessful)
            {
                IsAccessCardAvailable = result.Data;
            }

            HideLoader(false);
        }

        private async Task<ResponseData> CheckIfUserHasVirtualOfficeEntitilements(CancellationToken cancellationToken = default)
        {
            ShowLoader(false);

            // The entitlements are requested with a first argument of false and the caller's
            // cancellation token.
            var result = await ProcessRequest(async () =>
            {
                return await _virtualOfficesRemoteService.GetVirtualOfficesEntitlements(false, cancellationToken);
            });

            // Examples: two entitlements give true, while an empty or null list gives false. A
            // failed request keeps the previous HasVirtualOffices value.
            if (result.IsSuccessful)
            {
                // Check if entitilements are, not only not empty, but not null.
                HasVirtualOffices = result.Data?.Count() > 0;
            }

            HideLoader(false);

            return result;
        }

        /// <inheritdoc/>
        public async override Task OnAppSleep()
        {
            await base.OnAppSleep();
            // On sleep only the authentication code child is notified. On resume the unlock door
            // child is notified as well.
            await AuthenticationCodeViewModel.OnAppSleep();
        }

        /// <inheritdoc/>
        public async override Task OnAppResume()
        {
            await base.OnAppResume();
            await AuthenticationCodeViewModel.OnAppResume();
            await UnlockDoorViewModel.OnAppResume();
        }

        private bool CalculateNoAccess()
        {
            // True only for a signed-in user who lacks the QuickAccess permission. Anonymous users
            // always get false.
            return IsAuthenticated && !UserContext.HasPermission(PermissionId.QuickAccess);
        }

        private int GetNewIndex(string path)
        {
            // Accepts either a public deep link path or a child view model's class name through
            // nameof, and both map to the same tab. Any unmatched value falls back to UnlockDoor.
            switch (path)
            {
                case DeepLinkPaths.UnlockDoor:
                case nameof(UnlockDoorViewModel):
                    return (int)QuickAccessTab.UnlockDoor;
                case DeepLinkPaths.WorldkeyPin:
                case nameof(WorldKeyPinViewModel):
                    return (int)QuickAccessTab.WorldkeyPin;
                case DeepLinkPaths.Memberships:
                case nameof(MembershipsViewModel):
                    return (int)QuickAccessTab.Memberships;
                case DeepLinkPaths.VirtualOffices:
                case nameof(VirtualOfficesViewModel):
                    return (int)QuickAccessTab.VirtualOffices;
                case DeepLinkPaths.Benefits:
                case nameof(BenefitsViewModel):
                    return (int)QuickAccessTab.Benefits;
                case DeepLinkPaths.AccessCard:
                case nameof(AccessCardViewModel):
                    return (int)QuickAccessTab.AccessCard;
                case DeepLinkPaths.AuthenticationCode:
                case nameof(AuthenticationCodeViewModel):
                    return (int)QuickAccessTab.AuthenticationCode;
                default:
                    return (int)QuickAccessTab.UnlockDoor;
            }
        }
    }
}
