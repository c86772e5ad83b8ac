/*
 * Backs a navigation bar with three async commands: a picker that sends an authenticated user to
 * company setup or to account switching, a logo that selects the Home tab, and a profile button
 * that goes through the auth coordinator when the user is signed out. Both constructors share one
 * setup path, because the tab-aware constructor chains to the other one before it stores a tab id.
 * For a signed-out user, that stored id decides whether sign-in runs for that tab or the
 * coordinator opens the profile page after authentication.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Utils
{
    public sealed class NavigationBar : INavigationBar
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthService _authService;
        private readonly IUserContext _userContext;
        private readonly IAuthCoordinator _authCoordinator;
        /// <summary>
        /// Only the five-argument constructor sets this. When it is null or whitespace,
        /// OpenMyProfilePage uses NavigateAuthenticated instead of AuthenticateOnTab.
        /// </summary>
        private readonly string _tabId;

        public NavigationBar(
            INavigationService navigationService,
            IAuthService authService,
            IUserContext userContext,
            IAuthCoordinator authCoordinator,
            string tabId)
            : this(navigationService, authService, userContext, authCoordinator)
        {
            _tabId = tabId;
        }

        public NavigationBar(
            INavigationService navigationService,
            IAuthService authService,
            IUserContext userContext,
            IAuthCoordinator authCoordinator)
        {
            _navigationService = navigationService;
            _authService = authService;
            _userContext = userContext;
            _authCoordinator = authCoordinator;

            // The commands are built here so that both constructors expose them. The chained call
            // runs this body before _tabId is assigned.
            PickerCommand = new CustomAsyncCommand(DisplayPickerList);
            LogoCommand = new CustomAsyncCommand(OpenHomePage);
            OpenProfileCommand = new CustomAsyncCommand(OpenMyProfilePage);
        }

        public IAsyncCommand PickerCommand { get; set; }

        public IAsyncCommand LogoCommand { get; set; }

        public IAsyncCommand OpenProfileCommand { get; set; }

        public string TabId { get; set; }

        private async Task DisplayPickerList()
        {
            // Signed-out users get no navigation, and the command completes without doing
            // anything.
            if (_authService.IsAuthenticated)
            {
                // An unfinished company setup takes priority over switching accounts.
                if (!_userContext.IsCompanySetupCompleted)
                    await _navigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
                else
                    await _navigationService.NavigateAsync<SwitchAccountsPageViewModel>();
            }
        }

        private async Task OpenHomePage()
        {
            await _navigationService.SelectTab(null, GalroNex.Pantheon.Core.Consts.TabNavigationKeys.Home);
        }

        private async Task OpenMyProfilePage()
        {
            if (!_authService.IsAuthenticated)
            {
                if (string.IsNullOrWhiteSpace(_tabId))
                    await _authCoordinator.NavigateAuthenticated<MyProfilePageViewModel>();
                else
                    await _authCoordinator.AuthenticateOnTab(_tabId);
            }
            else
            {
                await _navigationService.NavigateAsync<MyProfilePageViewModel>();
            }
        }
    }
}
