/*
 * Backs a page that lists switchable accounts. It hands loading, paging, searching and filtering
 * to SwitchableAccountManager, which sends results back through AccountsCallback to fill Items.
 * The constructor calls Init with this view model as the manager's loading worker.
 * InitializeAwareAsync then calls Setup with the filter modules and the callback, and
 * OnNavigatedToAsync runs the first load. Commands that check IsBusy are re-evaluated on the main
 * thread whenever busy state changes, and Destroy also tears down the manager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Main;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Models.Models.Accounts;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using static GalroNex.Pantheon.Core.Common.Constants.Constants;

namespace GalroNex.Pantheon.Core.Accounts
{
    public class ManageAccountsPageViewModel : BaseListViewModel<SwitchableAccount>
    {
        private readonly ILoginService loginService;
        private readonly IDeviceInfo deviceInfo;

        /// <summary>
        /// Jobs and Timesheets come from the static Constants import and are handed to the
        /// manager's Setup as the modules to filter for.
        /// </summary>
        private readonly IEnumerable<string> modulesToFilterFor = new[] { Jobs, Timesheets };

        /// <summary>
        /// Overwritten with the manager's module map on every AccountsCallback.
        /// </summary>
        private Dictionary<string, List<string>> modulesToFilterForWithData;

        private bool isCollectionViewScrollingEnabled = true;
        private bool showAllAccountsHeader;

        public ManageAccountsPageViewModel(IBaseService baseService, ILoginService loginService, ISwitchableAccountManager switchableAccountManager, IDeviceInfo deviceInfo) : base(baseService)
        {
            this.loginService = loginService;
            SwitchableAccountManager = switchableAccountManager;
            this.deviceInfo = deviceInfo;

            modulesToFilterForWithData = new Dictionary<string, List<string>>();

            // Opens details for the current account and has no can-execute predicate, so IsBusy
            // does not disable it the way it disables the next three commands.
            this.DefaultItemSelectedCommand = new CustomAsyncCommand(() => ItemSelected(SwitchableAccountManager.CurrentAccount), allowsMultipleExecutions: false);
            this.ItemSelectedCommand = new CustomAsyncCommand<SwitchableAccount>(ItemSelected, _ => !IsBusy, allowsMultipleExecutions: false);
            this.SwitchAccountCommand = new CustomAsyncCommand<SwitchableAccount>(SwitchAccount, _ => !IsBusy, allowsMultipleExecutions: false);
            this.AddCompanyCommand = new CustomAsyncCommand(AddCompany, () => !IsBusy, allowsMultipleExecutions: false);
            // Search has no busy check and does not block repeated runs, so each keystroke-driven
            // search can start a reload.
            this.SearchCommand = new CustomAsyncCommand<string>(Search);
            this.FocusChangedCommand = new Command<bool>(FocusChanged);

            // Runs in the constructor so the manager already has its loading worker before Setup
            // is called in InitializeAwareAsync.
            SwitchableAccountManager.Init((ILoadingWorker)this);
        }

        #region -- Public properties --

        public IAsyncCommand DefaultItemSelectedCommand { get; }

        public IAsyncCommand<SwitchableAccount> ItemSelectedCommand { get; }

        public IAsyncCommand<SwitchableAccount> SwitchAccountCommand { get; }

        public IAsyncCommand AddCompanyCommand { get; }

        public IAsyncCommand<string> SearchCommand { get; }

        public ICommand FocusChangedCommand { get; }

        public ISwitchableAccountManager SwitchableAccountManager { get; set; }

        public bool IsCollectionViewScrollingEnabled
        {
            get => isCollectionViewScrollingEnabled;
            set => SetProperty(ref isCollectionViewScrollingEnabled, value);
        }

        public bool ShowAllAccountsHeader
        {
            get => showAllAccountsHeader;
            set => SetProperty(ref showAllAccountsHeader, value);
        }

        #endregion

        #region -- Overrides --

        /// <summary>
        /// The can-execute predicates of three commands read IsBusy, so each busy change must
        /// re-query them.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            UpdateCommandsCanExecute();
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden in the finally block of OnNavigatedToAsync once the
            // first load ends.
            ShowLoader(false);

            // Setup registers AccountsCallback, which is the only path that fills Items, so it has
            // to happen before any load.
            SwitchableAccountManager.Setup(modulesToFilterFor, AccountsCallback);

            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back from a pushed page keeps the current list and scroll state instead of
            // reloading.
            if (navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            try
            {
                // Filter options and the account list load concurrently. The finally block hides
                // the loader and sets Initialized even if either task throws.
                await Task.WhenAll(SwitchableAccountManager.LoadFilterOptions(cancellationToken),
                                   SwitchableAccountManager.LoadAllAccounts(true, false, cancellationToken));
            }
            finally
            {
                HideLoader(false);
                Initialized = true;
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            try
            {
                // Paging errors are handled here rather than thrown back to the command.
                await SwitchableAccountManager.LoadMoreCommand();
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }

        #endregion

        #region -- Overrides --

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A null or non-account filter state falls back to a fresh AccountsFilterState, so the
            // manager never receives null.
            SwitchableAccountManager.FilterState = filterState as AccountsFilterState ?? new AccountsFilterState();

            OnPropertyChanged(FilterStateProp);

            // Applying a filter reloads the list from the start, as a search does.
            await ExecuteRefreshCommand();
        }

        #endregion

        #region -- Private helpers --

        private Task Search(string searchText)
        {
            SwitchableAccountManager.SearchText = searchText;
            return ExecuteRefreshCommand();
        }

        private async Task ExecuteRefreshCommand()
        {
            // Initialized is cleared during the reload and set again only after LoadAllAccounts
            // returns, because the reset sits after the using block.
            Initialized = false;

            using (Loading())
            {
                await SwitchableAccountManager.LoadAllAccounts(true, false);
            }

            Initialized = true;
        }

        /// <summary>
        /// Worked example: a first load of 20 accounts with areFromCacheOrFirstLoad true replaces
        /// Items, leaving 20. A following page of 20 with the flag false appends, giving 40.
        /// </summary>
        private void AccountsCallback(List<SwitchableAccount> accounts,
                                      bool areFromCacheOrFirstLoad,
                                      Dictionary<string, List<string>> modulesToFilterFor)
        {
            this.modulesToFilterForWithData = modulesToFilterFor;

            // The header appears after the first callback, even when the list is empty.
            ShowAllAccountsHeader = true;

            if (areFromCacheOrFirstLoad)
            {
                Items.ReplaceRange(accounts);
                return;
            }

            Items.AddRange(accounts);
        }

        private async Task ItemSelected(SwitchableAccount switchableAccount)
        {
            // Without an Id there is no account to open, so the selection is ignored.
            if (switchableAccount is null || switchableAccount.Id.IsNullOrEmpty())
            {
                return;
            }

            await NavigationService.NavigateAsync<CompanyDetailsPageViewModel>(new NavigationParameters
            {
                { AccountIdParam, switchableAccount.Id }
            });
        }

        private async Task SwitchAccount(SwitchableAccount accountItem)
        {
            // Switching is keyed by ContactId, not by the Id used for the details page.
            if (accountItem is null || accountItem.ContactId.IsNullOrEmpty())
            {
                return;
            }

            try
            {
                ShowLoader(false);

                var switchOk = await SwitchableAccountManager.SwitchAccount(accountItem.ContactId);

                // On success the app root is replaced with the authorized tabs. On failure the
                // user is logged out, then the root becomes the login welcome flow.
                if (switchOk)
                {
                    await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                }
                else
                {
                    await loginService.LogoutAsync();

                    await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
                }
            }
            finally
            {
                // Runs even if switching or navigation throws, so the loader is always hidden.
                HideLoader(false);
            }
        }

        private async Task AddCompany()
        {
            // The loading scope is held until the navigation call completes.
            using var _ = Loading();

            await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>(new NavigationParameters());
        }

        private void FocusChanged(bool isFocused)
        {
            // Only iOS disables list scrolling while the search field has focus; other platforms
            // leave it unchanged.
            if (deviceInfo.Platform == DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !isFocused;
            }
        }

        private void UpdateCommandsCanExecute()
        {
            // The update is sent to the main thread because CanExecuteChanged updates bound
            // controls; the caller does not wait for it.
            DeviceExtensions.InvokeOnMainThreadAndForget(UpdateCanExecute);
        }

        private void UpdateCanExecute()
        {
            // DefaultItemSelectedCommand is not raised here since it has no predicate to
            // re-evaluate.
            ItemSelectedCommand.RaiseCanExecuteChanged();
            SwitchAccountCommand.RaiseCanExecuteChanged();
            AddCompanyCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region -- IDestructible implementation--

        public override void Destroy()
        {
            base.Destroy();

            // The manager is destroyed after the base cleanup has run.
            SwitchableAccountManager.Destroy();
        }

        #endregion
    }
}
