/*
 * Lists the accounts the user can switch to and switches to the one picked. An
 * ISwitchableAccountManager fetches the accounts and hands them to this page through a callback
 * registered in InitializeAwareAsync. Accounts load on forward navigation and on pull-to-refresh.
 * Picking an account asks the manager to switch: if the switch fails, the user is logged out and
 * sent to the login welcome page; if it succeeds, the team tab is rebuilt and the page navigates
 * back. Both commands stay disabled while busy or loading, and the manager is bound to this view
 * model in the constructor and destroyed with it.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Models.Models.Accounts;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    public sealed class SwitchAccountsPageViewModel : BaseListViewModel<SwitchableAccount>
    {
        /// <summary>
        /// Only the first page of accounts is requested, so at most this many accounts appear,
        /// ordered by last usage.
        /// </summary>
        private readonly int PageSize = 5;

        private readonly ILoginService _loginService;
        private readonly IUserFlowBuilder _userFlowBuilder;

        private readonly IAsyncCommand<object> _switchAccountCommand;
        private readonly IAsyncCommand _manageCompaniesCommand;

        public SwitchAccountsPageViewModel(IBaseService baseService
            , IUserFlowBuilder userFlowBuilder
            , ILoginService loginService
            , ISwitchableAccountManager switchableAccountManager) : base(baseService)
        {
            _userFlowBuilder = userFlowBuilder;
            _loginService = loginService;
            SwitchableAccountManager = switchableAccountManager;

            // These can-execute checks are evaluated again only when
            // RaiseCanExecuteChangedCommands runs, so every change to the busy or loading state
            // must be followed by that call.
            _switchAccountCommand = new CustomAsyncCommand<object>(OnSwitchAccountClicked, _ => !IsBusy && !IsLoading);
            _manageCompaniesCommand = new CustomAsyncCommand(OnManageCompaniesClicked, () => !IsBusy && !IsLoading);

            SwitchableAccountManager.Init(this);
        }

        #region -- Public Properties --

        public IAsyncCommand<object> ItemSelectedCommand => _switchAccountCommand;
        public IAsyncCommand ManageCompaniesCommand => _manageCompaniesCommand;

        public ISwitchableAccountManager SwitchableAccountManager { get; set; }

        #endregion

        #region -- Overrides --

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaiseCanExecuteChangedCommands();
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader();
            // The callback replaces all of Items with each batch it receives and ignores its other
            // two arguments. The loader shown just above is hidden in the finally block of
            // OnNavigatedToAsync.
            SwitchableAccountManager.Setup(null, (switchableAccounts, _, __) =>
            {
                Items.ReplaceRange(switchableAccounts);
                RaiseCanExecuteChangedCommands();
            });

            await base.InitializeAwareAsync(navigationParameters);
        }

        public async override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken = default)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning to this page by back navigation keeps the list already loaded instead of
            // fetching it again.
            if (navigationParameters?.NavigationMode == NavigationMode.Back)
                return;

            try
            {
                // The finally block hides the loader and re-enables the commands even when loading
                // throws or is cancelled.
                await LoadAccountsAsync(true, cancellationToken);
            }
            finally
            {
                HideLoader();
                RaiseCanExecuteChangedCommands();
            }
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Ignores a pull-to-refresh while an earlier refresh is still loading, so two loads
            // never overlap.
            if (IsRefreshDataInProcess)
                return;

            try
            {
                IsRefreshDataInProcess = true;
                await LoadAccountsAsync(true);
            }
            finally
            {
                IsRefreshDataInProcess = false;
                // Clearing IsRefreshing here stops the refresh indicator even when the load fails.
                IsRefreshing = false;
            }
        }

        private async Task LoadAccountsAsync(bool isFresh = false, CancellationToken cancellationToken = default)
        {
            await SwitchableAccountManager.LoadAllAccounts(
                isFresh,
                new AccountFilterRequest
                {
                    Page = 1,
                    PageSize = PageSize,
                    OrderByLastUsage = true
                },
                isFresh,
                cancellationToken);
        }

        #endregion

        #region -- Private Helpers --

        /// <summary>
        /// Rebuilds the team tab after a switch. A user without CanAccessTeamMenu gets only the
        /// team members page. A user with it gets the admin menu page, and also the team members
        /// page when the team tab is the landing tab of the current flow.
        /// </summary>
        public async Task GenerateTeamNavigationByUserPermissions()
        {
            var targetTabIndex = ApplicationConstant.NavigationPath.TeamPageKey;
            var isLandingPage = _userFlowBuilder.GetUserFlow()?.TabIndex == targetTabIndex;

            var hasStandardUserAccess = UserContext.HasPermission(PermissionConstant.CanAccessTeamMenu);
            if (!hasStandardUserAccess || isLandingPage)
            {
                await NavigationService.InsertPageBeforeOnTab<TeamMembersPageViewModel>(targetTabIndex);
            }

            if (hasStandardUserAccess)
            {
                await NavigationService.InsertPageBeforeOnTab<AdminMenuPageViewModel>(targetTabIndex, null, false);
            }
        }

        private async Task OnSwitchAccountClicked(object param)
        {
            var switchableAccount = param as SwitchableAccount;
            // Skips null, the account already in use (same Id and ContactId) and any account
            // without a ContactId, because the switch is made by ContactId.
            if (switchableAccount != null && !CompareAccounts(switchableAccount) && !string.IsNullOrEmpty(switchableAccount.ContactId))
            {
                // Marks the picked row as the current account before the switch request is sent.
                Items.ForEach(n => n.IsCurrentAccount = n == switchableAccount);
                await SwitchAccountPreference(switchableAccount);
                RaiseCanExecuteChangedCommands();
            }
        }

        private async Task SwitchAccountPreference(SwitchableAccount switchableAccount)
        {
            ShowLoader();
            try
            {
                var sucess = await SwitchableAccountManager.SwitchAccount(switchableAccount.ContactId);

                // A failed switch logs the user out and replaces the whole navigation stack with
                // the login welcome page.
                if (!sucess)
                {
                    await _loginService.LogoutAsync();
                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
                }
                else
                {
                    await GenerateTeamNavigationByUserPermissions();
                    // The flag passed back tells the previous page that an account switch took
                    // place.
                    _ = await NavigationService.NavigateBackAsync(new NavigationParameters { { AbaConstant.SwitchAccountNavigation, true } });
                }
            }
            finally
            {
                HideLoader();
            }
        }

        private async Task OnManageCompaniesClicked() => _ = await NavigationService.NavigateAsync<ManageAccountsPageViewModel>(new NavigationParameters());

        /// <summary>
        /// Returns true only when both the Id and the ContactId match the manager's current
        /// account.
        /// </summary>
        private bool CompareAccounts(SwitchableAccount switchableAccount) => switchableAccount.Id == SwitchableAccountManager.CurrentAccount?.Id && switchableAccount.ContactId == SwitchableAccountManager.CurrentAccount.ContactId;

        private void RaiseCanExecuteChangedCommands()
        {
            ItemSelectedCommand.RaiseCanExecuteChanged();
            ManageCompaniesCommand.RaiseCanExecuteChanged();
        }

        #endregion

        public override void Destroy()
        {
            base.Destroy();
            // The manager is released after the base view model is torn down, since it was bound
            // to this instance in the constructor.
            SwitchableAccountManager.Destroy();
        }

    }
}
