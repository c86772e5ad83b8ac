/*
 * Backs the page that lists the accounts a user can switch between. From it the user can open an
 * account's details, switch to an account, unlink one, add a company, and search or filter the
 * list. Loading, paging, filtering and switching are handed to ISwitchableAccountManager, which
 * gets this view model in the constructor and the SetItemOptions callback in InitializeAwareAsync.
 * Within this class, Items changes only inside that callback. The contact IDs of accounts unlinked
 * here are kept, so they stay hidden from every later load, and the request commands stay disabled
 * while IsBusy is true.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Input;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <inheritdoc />
    /// <summary>
    /// Defines the <see cref="T:GalroNex.Pantheon.Core.ViewModels.Accounts.ManageAccountsPageViewModel" />.
    /// </summary>
    public sealed class ManageAccountsPageViewModel : BaseListViewModel<SwitchableAccount>
    {
        private readonly ILoginService loginService;
        private readonly IContactRemoteService contactRemoteService;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand defaultItemSelectedCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<SwitchableAccount> itemSelectedCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<SwitchableAccount> switchAccountCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<SwitchableAccount> unlinkAccountCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand addCompanyCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<string> searchCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICommand focusChangedCommand;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISwitchableAccountManager switchableAccountManager;
        private readonly IDeviceInfo deviceInfo;
        /// <summary>
        /// Account types passed to the manager's Setup call, which it receives as the types to
        /// leave out of the list.
        /// </summary>
        private readonly IEnumerable<string> notIncludedAccountTypes = new[]
        {
            ApiValue.AccountTypeMusik,
            ApiValue.AccountTypePartner
        };
        /// <summary>
        /// Contact IDs of accounts unlinked during this page's lifetime. SetItemOptions strips them
        /// from every result set, so an unlinked account stays hidden even if a reload returns it
        /// again.
        /// </summary>
        private readonly List<string> savedAccounts;

        /// <summary>
        /// Defines the filterCountries.
        /// </summary>
        private Dictionary<string, List<string>> filterCountries;
        /// <summary>
        /// Starts true and only changes on iOS, through SetCollectionViewScrollingProperty.
        /// </summary>
        private bool isCollectionViewScrollingEnabled = true;
        private bool showAllAccountsHeader;

        public ManageAccountsPageViewModel(
            IBaseService baseService,
            ILoginService loginService,
            IContactRemoteService contactRemoteService,
            ISwitchableAccountManager switchableAccountManager,
            IDeviceInfo deviceInfo)
            : base(baseService)
        {
            this.loginService = loginService;
            this.contactRemoteService = contactRemoteService;
            SwitchableAccountManager = switchableAccountManager;
            this.deviceInfo = deviceInfo;
            filterCountries = new Dictionary<string, List<string>>();
            savedAccounts = new List<string>();

            // Takes no parameter and reads the manager's CurrentAccount at execution time, not at
            // construction. It has no can-execute check, so it is not gated by IsBusy.
            defaultItemSelectedCommand = new CustomAsyncCommand(
                () => ItemSelectedAsync(SwitchableAccountManager.CurrentAccount));

            // These three commands share CanExecuteRequest, so all of them are disabled while the
            // view model is busy.
            itemSelectedCommand = new CustomAsyncCommand<SwitchableAccount>(ItemSelectedAsync, CanExecuteRequest);

            switchAccountCommand = new CustomAsyncCommand<SwitchableAccount>(SwitchAccountAsync, CanExecuteRequest);

            unlinkAccountCommand = new CustomAsyncCommand<SwitchableAccount>(UnlinkAccountAsync, CanExecuteRequest);

            addCompanyCommand = new CustomAsyncCommand(AddCompanyAsync, CanExecuteAddCompanyStatement);

            // Search has no can-execute predicate, so a new search can start while a load is still
            // running.
            searchCommand = new CustomAsyncCommand<string>(PerformSearch);

            focusChangedCommand = new Command<bool>(SetCollectionViewScrollingProperty);

            // Init runs last, so the manager receives this view model only after every command and
            // field above has been assigned.
            SwitchableAccountManager.Init(this);
        }

        #region Properties

        /// <inheritdoc cref="defaultItemSelectedCommand" />
        public IAsyncCommand DefaultItemSelectedCommand => defaultItemSelectedCommand;

        /// <inheritdoc cref="itemSelectedCommand" />
        public IAsyncCommand<SwitchableAccount> ItemSelectedCommand => itemSelectedCommand;

        /// <inheritdoc cref="switchAccountCommand" />
        public IAsyncCommand<SwitchableAccount> SwitchAccountCommand => switchAccountCommand;

        /// <inheritdoc cref="unlinkAccountCommand" />
        public IAsyncCommand<SwitchableAccount> UnlinkAccountCommand => unlinkAccountCommand;

        /// <inheritdoc cref="addCompanyCommand" />
        public IAsyncCommand AddCompanyCommand => addCompanyCommand;

        /// <inheritdoc cref="searchCommand" />
        public IAsyncCommand<string> SearchCommand => searchCommand;

        /// <inheritdoc cref="focusChangedCommand" />
        public ICommand FocusChangedCommand => focusChangedCommand;

        /// <summary>
        /// Gets or sets the SwitchableAccountManager value.
        /// </summary>
        public ISwitchableAccountManager SwitchableAccountManager { get => switchableAccountManager; set => switchableAccountManager = value; }

        /// <inheritdoc cref="isCollectionViewScrollingEnabled"/>
        public bool IsCollectionViewScrollingEnabled
        {
            get => isCollectionViewScrollingEnabled;
            set => SetProperty(ref isCollectionViewScrollingEnabled, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the all accounts header is shown.
        /// </summary>
        public bool ShowAllAccountsHeader
        {
            get => showAllAccountsHeader;
            set => SetProperty(ref showAllAccountsHeader, value);
        }
        #endregion

        /// <inheritdoc />
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // Bound buttons only re-query CanExecute when CanExecuteChanged is raised. Raising it
            // on the main thread each time IsBusy flips keeps the enabled state of the buttons in
            // step with CanExecuteRequest and CanExecuteAddCompanyStatement.
            DeviceExtensions.InvokeOnMainThreadAndForget(
                () =>
                {
                    ItemSelectedCommand.RaiseCanExecuteChanged();
                    SwitchAccountCommand.RaiseCanExecuteChanged();
                    UnlinkAccountCommand.RaiseCanExecuteChanged();

                    AddCompanyCommand.RaiseCanExecuteChanged();
                });
        }

        /// <inheritdoc />
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden in OnNavigatedToAsync once the first load finishes.
            ShowLoader();

            // Setup must come before the base initialization and before any load, because the
            // manager delivers its results through the SetItemOptions callback.
            SwitchableAccountManager.Setup(notIncludedAccountTypes, SetItemOptions);

            await base.InitializeAwareAsync(navigationParameters);
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters, 
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning to this page keeps the current list instead of reloading it.
            if (navigationParameters?.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            try
            {
                // Filter options and the first page of accounts load in parallel. The finally
                // block hides the loader and marks the view model initialized even if either load
                // throws.
                await Task.WhenAll(
                                SwitchableAccountManager.LoadFilterOptions(cancellationToken),
                                SwitchableAccountManager.LoadAllAccounts(true, cancellationToken: cancellationToken));
            }
            finally
            {
                HideLoader();
                Initialized = true;
            }
        }

        /// <inheritdoc />
        public override async Task ExecuteLoadMoreCommand()
        {
            try
            {
                // Paging failures are routed to HandleException instead of escaping the command.
                await SwitchableAccountManager.LoadMoreCommand();
            }
            catch (Exception ex)
            {
                await HandleException(ex);
            }
        }

        /// <inheritdoc />
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A null filter, or one of another FilterState type, becomes a fresh
            // AccountsFilterState, so the manager never holds a null filter.
            SwitchableAccountManager.FilterState = filterState as AccountsFilterState ?? new AccountsFilterState();

            // Raised for the whole manager property, so bindings that read through
            // SwitchableAccountManager pick up the new filter state.
            OnPropertyChanged(nameof(SwitchableAccountManager));

            await PerformSearch();
        }

        /// <summary>
        /// The PerformSearch.
        /// </summary>
        /// <param name="searchText">The searchText<see cref="string"/>.</param>
        private Task PerformSearch(string searchText)
        {
            // The text is stored on the manager and read there during the shared reload below.
            SwitchableAccountManager.SearchText = searchText;

            return PerformSearch();
        }

        /// <summary>
        /// The PerformSearch.
        /// </summary>
        private async Task PerformSearch()
        {
            // Initialized stays false while the list reloads and is set back to true after the
            // load completes.
            Initialized = false;

            using (Loading(false))
            {
                // Passes true for the replace flag, so SetItemOptions swaps the list instead of
                // appending to it.
                await SwitchableAccountManager.LoadAllAccounts(true);
            }

            Initialized = true;
        }

        /// <summary>
        /// The SetItemOptions.
        /// </summary>
        /// <param name="accounts">The accounts<see cref="List{SwitchableAccount}"/>.</param>
        /// <param name="replaceAccounts">The replaceAccounts<see cref="bool"/>.</param>
        /// <param name="filters">The filters<see cref="Dictionary{string, List{string}}"/>.</param>
        private void SetItemOptions(List<SwitchableAccount> accounts, bool replaceAccounts, Dictionary<string, List<string>> filters)
        {
            // Called by the manager with each loaded page. The replace flag decides whether the
            // page resets the list or extends it, as when loading more.
            filterCountries = filters;
            ShowAllAccountsHeader = true;

            // Mutates the list the manager passed in. For example, if savedAccounts holds C1 and
            // the page has accounts with ContactId C1 and C2, only C2 reaches Items.
            savedAccounts.ForEach(contactId => accounts.Remove(x => x.ContactId == contactId));

            if (replaceAccounts)
            {
                Items.ReplaceRange(accounts);
            }
            else
            {
                Items.AddRange(accounts);
            }
        }

        /// <summary>
        /// The ItemSelectedAsync.
        /// </summary>
        /// <param name="account">The account<see cref="SwitchableAccount"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task ItemSelectedAsync(SwitchableAccount account)
        {
            // Accounts without an Id are ignored, so selecting them does nothing.
            if (account?.Id != null && !account.Id.IsNullOrEmpty())
            {
                await NavigationService.NavigateAsync<CompanyDetailsPageViewModel>(
                    new NavigationParameters { { ApiValue.AccountIdKey, account.Id } });
            }
        }

        /// <summary>
        /// The SwitchAccountAsync.
        /// </summary>
        /// <param name="account">The account<see cref="SwitchableAccount"/>.</param>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task SwitchAccountAsync(SwitchableAccount account)
        {
            // Switching is keyed by ContactId, not Id, so an account without a ContactId cannot be
            // switched to.
            if (account == null || account.ContactId.IsNullOrEmpty())
            {
                return;
            }

            try
            {
                ShowLoader(false);

                // On true, the app restarts at the authorized tabbed page. On false, the session
                // is logged out and the app returns to the login welcome page inside a new
                // navigation page. Either way, the main page is replaced.
                var result = await SwitchableAccountManager.SwitchAccount(account.ContactId);

                if (result)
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
                // Runs even if the switch or the navigation throws, so the loader is never left
                // visible.
                HideLoader();
            }
        }

        private async Task UnlinkAccountAsync(SwitchableAccount account)
        {
            if (account == null || account.ContactId.IsNullOrEmpty())
            {
                return;
            }

            try
            {
                // Title, message and the YearKey entry are all taken from Translator before the
                // confirmation popup is shown.
                var popupNavigationParameters = new NavigationParameters
                {
                    [ApiValue.TitleKey] = Translator[StringKeys.UnlinkCompanyTitle],
                    [ApiValue.MessageKey] = Translator[StringKeys.UnlinkCompanyMessage],
                    [ApiValue.YearKey] = Translator[StringKeys.UnlinkText]
                };

                ShowLoader();

                // The loader is already showing while the popup awaits the user's answer. The
                // finally block hides it whether the user confirms or declines.
                var isConfirmed = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(popupNavigationParameters);

                if (isConfirmed)
                {
                    // A Forbidden response is reported with a specific message explaining that the
                    // company or person account cannot be unlinked. Other statuses are left to
                    // ProcessRequest's own handling.
                    Dictionary<ResponseStatus, string> errorDictionary = new()
                    {
                        [ResponseStatus.Forbidden] = Translator[StringKeys.CannotUnlinkCompanyOrPersonAccountMessage]
                    };

                    ResponseData result =
                        await ProcessRequest(
                            () => contactRemoteService.UnlinkContact(account.ContactId),
                            errorDictionary);

                    // The ContactId is recorded before the reload, so the unlinked account is
                    // filtered out of the fresh results. The success toast is shown only after the
                    // list has refreshed.
                    if (result.IsSuccessful is true)
                    {
                        savedAccounts.Add(account.ContactId);

                        await PerformSearch();

                        await DeviceExtensions.InvokeOnMainThreadAsync(
                            () =>
                            {
                                ToastService.Success(null, Translator[StringKeys.AccountUnlinked]);
                            });
                    }
                }
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// The AddCompanyAsync.
        /// </summary>
        /// <returns>The <see cref="Task"/>.</returns>
        private async Task AddCompanyAsync()
        {
            // The loading state lasts until NavigateAsync completes, so AddCompanyCommand stays
            // disabled during the navigation.
            using (Loading(false))
            {
                await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
            }
        }

        private void SetCollectionViewScrollingProperty(bool isFocused)
        {
            // Only iOS reacts. There, the list stops scrolling while the bound input has focus and
            // scrolls again when focus is lost. On other platforms the flag stays true.
            if (deviceInfo.Platform == DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !isFocused;
            }
        }

        /// <inheritdoc />
        public override void Destroy()
        {
            // The base class is torn down first, then the manager is released.
            base.Destroy();

            SwitchableAccountManager.Destroy();
        }

        /// <summary>
        /// The object parameter is ignored. Availability depends only on IsBusy, which is why
        /// OnIsBusyChanged re-raises CanExecuteChanged.
        /// </summary>
        private bool CanExecuteRequest(object _) => !IsBusy;

        private bool CanExecuteAddCompanyStatement(object _) => !IsBusy;
    }
}
