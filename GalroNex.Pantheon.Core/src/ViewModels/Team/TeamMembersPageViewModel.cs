/*
 * Drives a paged list of an account's team members that can be searched, filtered and sorted, plus
 * search-as-you-type suggestions, member removal and linking, spreadsheet export and the account's
 * team-visibility preference. Navigating to the page runs the private ReloadData, which loads
 * centres, the first page of members, key contact roles and the preference together.
 * ExecuteLoadMoreCommand then appends later pages. Every member request is built by
 * GetSearchRequest from the shared SearchTerm, SortModel, FilterState and _pageNumber, so these
 * must be set before a load starts. First-page loads also record totals and facet counts, which
 * the filter panel from ResetFilter and the export request read later. Permission flags are read
 * once from UserContext in the constructor and gate the commands and the row menu items.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Core.ViewModels.Team.Filters;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Models.Models.Team;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

using SortCriteria = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortCriteria;
using SortDirection = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortDirection;
using PersonName = GalroNex.Pantheon.Models.Models.Common.PersonName;
using PreferenceValue = GalroNex.Pantheon.Models.Models.Preferences.TeamAccesibilityPreferenceType;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Items comes from the base list class; this view model fills it page by page and keeps the
    /// search, sort and filter state that shapes each request beside it.
    /// </summary>
    public sealed class TeamMembersPageViewModel : BaseMenuListViewModel<TeamMemberModel>
    {
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IAccountRemoteService _accountRemoteService;
        private readonly IAuthCoordinator _authCoordinator;
        private readonly IDownloadsManager _downloadsManager;
        private readonly IInputModeService _inputModeService;
        private readonly IAccountKeyContactsRemoteService _accountKeyContactsRemoteService;
        private readonly IKeyContactsRemoteService _keyContactsRemoteService;
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// These facet names are sent with every page request and every facet refresh, so the
        /// server returns counts for roles, subscriptions and devices along with the results.
        /// </summary>
        private readonly IEnumerable<string> _facets = new[]
        {
            AppConstants.MemeberRolesFilter,
            AppConstants.MemberSubscriptionsFilter,
            AppConstants.MemberDevicesFilter
        };

        private bool _hasNavigationBar;
        private bool _isCompanySetupCompleted;
        private bool _canAddTeamMembers;
        /// <summary>
        /// InitialLoadComplete is set to true only after the first full reload in
        /// OnNavigatedToAsync, and this class never sets it back to false.
        /// </summary>
        private bool _initialLoadComplete;
        private bool _canDownloadTeamMembers;
        private bool _canAccessTeamMenu;
        private bool _canUpdateAccountPreferences;
        private bool _canViewAllTeamMembers;
        /// <summary>
        /// Holds the account number seen at the last full reload. OnNavigatedToAsync compares it
        /// with the current one, so a back navigation after an account switch still reloads.
        /// </summary>
        private string _primaryFinancialAccountNumber;
        private string _searchTerm;
        /// <summary>
        /// Holds the page number the server last returned. GetSearchRequest asks for _pageNumber +
        /// 1, so setting it to 0 restarts the list at page 1.
        /// </summary>
        private int _pageNumber;
        /// <summary>
        /// _totalPages, _pageSize and _totalCount are refreshed only by first-page loads (GetItems
        /// with calculateFacetCount true). Load-more requests keep the values from that first page.
        /// </summary>
        private int _totalPages;
        private int _pageSize;
        private int _totalCount;
        private TeamMembersFilterState _filterState;
        /// <summary>
        /// Holds the facet counts from the latest first-page load, and ResetFilter passes them to
        /// the live filter state. It starts empty and is replaced only when a response carries
        /// facets.
        /// </summary>
        private Dictionary<string, List<string>> _facetCollection;
        /// <summary>
        /// Stays null until LoadKeyContactRoles succeeds. It is passed as it stands to the contact
        /// roles filter folder.
        /// </summary>
        private List<KeyContactRole> _keyContactRoles;
        private List<Centre> _centres;
        private ObservableRangeCollection<TeamMemberModel> _suggestedTeamMembers;
        private bool _isCollectionViewScrollingEnabled = true;
        /// <summary>
        /// Set only by a successful LoadPreferencesData. While it is null,
        /// OpenAccountPreferencesCommand cannot run.
        /// </summary>
        private PreferenceSetting _accountPreference;

        /// <summary>
        /// Resolves services from the wrapper, then derives the permission flags once from
        /// UserContext; this class does not set those flags again afterwards.
        /// </summary>
        public TeamMembersPageViewModel(
            IBaseService baseService,
            IDependencyWrapper<TeamMembersPageViewModel> dependencyWrapper) : base(
            baseService,
            dependencyWrapper.Get<IAuthService>(),
            dependencyWrapper.Get<IKeyboardService>())
        {
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _accountRemoteService = dependencyWrapper.Get<IAccountRemoteService>();
            _authCoordinator = dependencyWrapper.Get<IAuthCoordinator>();
            _downloadsManager = dependencyWrapper.Get<IDownloadsManager>();
            _inputModeService = dependencyWrapper.Get<IInputModeService>();
            _accountKeyContactsRemoteService = dependencyWrapper.Get<IAccountKeyContactsRemoteService>();
            _keyContactsRemoteService = dependencyWrapper.Get<IKeyContactsRemoteService>();
            _preferencesRemoteService = dependencyWrapper.Get<IPreferencesRemoteService>();
            _deviceInfo = dependencyWrapper.Get<IDeviceInfo>();

            _facetCollection = new Dictionary<string, List<string>>();
            Centres = new List<Centre>();
            // Here a company counts as set up when UserContext has a non-empty AccountId.
            IsCompanySetupCompleted = !string.IsNullOrEmpty(UserContext.AccountId);
            HasBottomNavigationBar = true;
            // The page's own navigation bar is shown only to users without
            // MembersNavigationPermission. For everyone else NavigationBar stays null, which also
            // lets ReloadData load with no setup check.
            HasNavigationBar = !UserContext.HasPermission(TeamMembersPageConstants.MembersNavigationPermission);
            if (HasNavigationBar)
            {
                NavigationBar = new NavigationBar(
                    baseService.NavigationService,
                    dependencyWrapper.Get<IAuthService>(),
                    baseService.UserContext,
                    _authCoordinator,
                    TeamMembersPageConstants.PageName);
            }

            FilterState = new TeamMembersFilterState();
            SearchSuggestionsCommand = new CustomAsyncCommand<string>(OnExecuteSearchSuggestionsCommand, CanExecuteSearchSuggestionsCommand);
            CancelSearchCommand = new CustomAsyncCommand(OnExecuteCancelSearchCommand);
            FocusChangedCommand = new Command<bool>(OnExecuteFocusChangedCommand);
            // Tapping a row opens the detail page only when CanExecuteSelectTeamMemberCommand
            // allows it. Tapping a suggestion has no such guard.
            SelectTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(OnExecuteOpenEditTeamMemberCommand, CanExecuteSelectTeamMemberCommand);
            SelectSuggestedTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(OnExecuteOpenEditTeamMemberCommand);
            AddNewTeamMemberCommand = new CustomAsyncCommand(OnExecuteAddNewTeamMemberCommand);
            SearchTeamMembersCommand = new CustomAsyncCommand<string>(OnExecuteSearchTeamMembersCommand);
            LoadCentresCommand = new CustomAsyncCommand(OnExecuteLoadCentresCommand);
            LoginOrRegisterCommand = new CustomAsyncCommand(OnExecuteLoginOrRegisterCommand);
            // Both download commands are disabled while IsBusy is true.
            DownloadXLSTeamMembersCommand = new CustomAsyncCommand(OnExecuteDownloadXLSMembersCommand, CanExecuteDownloadCommand);
            DownloadCSVTeamMembersCommand = new CustomAsyncCommand(OnExecuteDownloadCSVMembersCommand, CanExecuteDownloadCommand);
            RemoveTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(RemoveTeamMember);
            OpenAccountPreferencesCommand = new CustomAsyncCommand(OnExecuteOpenAccountPreferencesPopupCommand, CanExecuteOpenAccountPreferencesCommand);
            LinkTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(OnExecuteLinkTeamMemberCommand);
            // NoAccess is true only for signed-in users who lack the data access permission.
            // Anonymous users get false here and are kept out of loading by the IsAuthenticated
            // checks instead.
            NoAccess = IsAuthenticated && !UserContext.HasPermission(TeamMembersPageConstants.DataAccessPermission);
            CanAddTeamMembers = UserContext.HasAnyPermission(TeamMembersPageConstants.CanInviteMemberPermission);
            CanDownloadTeamMembers = UserContext.HasAnyPermission(TeamMembersPageConstants.CanDownloadMemberPermission);
            CanAccessTeamMenu = UserContext.HasAnyPermission(TeamMembersPageConstants.MembersNavigationPermission);
            CanUpdateAccountPreferences = UserContext.HasAnyPermission(TeamMembersPageConstants.UpdateAccountPreferencePermission);
        }

        public INavigationBar NavigationBar { get; }

        public IAsyncCommand<string> SearchSuggestionsCommand { get; }

        public IAsyncCommand CancelSearchCommand { get; }

        public ICommand FocusChangedCommand { get; }

        public IAsyncCommand<TeamMemberModel> SelectTeamMemberCommand { get; }

        public IAsyncCommand<TeamMemberModel> SelectSuggestedTeamMemberCommand { get; }

        public IAsyncCommand AddNewTeamMemberCommand { get; }

        public IAsyncCommand<string> SearchTeamMembersCommand { get; }

        public IAsyncCommand LoadCentresCommand { get; }

        public IAsyncCommand LoginOrRegisterCommand { get; }

        public IAsyncCommand DownloadXLSTeamMembersCommand { get; }

        public IAsyncCommand DownloadCSVTeamMembersCommand { get; }

        public IAsyncCommand<TeamMemberModel> RemoveTeamMemberCommand { get; }

        public IAsyncCommand OpenAccountPreferencesCommand { get; }

        public IAsyncCommand<TeamMemberModel> LinkTeamMemberCommand { get; }

        /// <summary>
        /// The setter raises no change notification, so replacing the list does not notify bindings
        /// by itself.
        /// </summary>
        public List<Centre> Centres
        {
            get => _centres;
            private set => _centres = value;
        }

        public ObservableRangeCollection<TeamMemberModel> SuggestedTeamMembers
        {
            get => _suggestedTeamMembers;
            set => SetProperty(ref _suggestedTeamMembers, value);
        }

        public bool CanAddTeamMembers
        {
            get => _canAddTeamMembers;
            set => SetProperty(ref _canAddTeamMembers, value);
        }

        public TeamMembersFilterState FilterState
        {
            get => _filterState;
            set
            {
                // Replacing FilterState also raises FiltersCount, which is computed from it. Edits
                // made in place on the same state object do not, so callers must raise
                // FiltersCount themselves, as OnNavigatedToAsync does.
                if (SetProperty(ref _filterState, value))
                {
                    OnPropertyChanged(nameof(FiltersCount));
                }
            }
        }

        public bool HasNavigationBar
        {
            get => _hasNavigationBar;
            set => SetProperty(ref _hasNavigationBar, value);
        }

        public bool IsCompanySetupCompleted
        {
            get => _isCompanySetupCompleted;
            set => SetProperty(ref _isCompanySetupCompleted, value);
        }

        public int FiltersCount => FilterState.FiltersApplied;

        /// <summary>
        /// Only OnExecuteFocusChangedCommand changes this, and only on iOS, turning it off while
        /// the search field has focus.
        /// </summary>
        public bool IsCollectionViewScrollingEnabled
        {
            get => _isCollectionViewScrollingEnabled;
            set => SetProperty(ref _isCollectionViewScrollingEnabled, value);
        }

        public string SearchTerm
        {
            get => _searchTerm;
            set => SetProperty(ref _searchTerm, value);
        }

        public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set => SetProperty(ref _initialLoadComplete, value);
        }

        public bool CanDownloadTeamMembers
        {
            get => _canDownloadTeamMembers;
            set => SetProperty(ref _canDownloadTeamMembers, value);
        }

        public bool CanAccessTeamMenu
        {
            get => _canAccessTeamMenu;
            set => SetProperty(ref _canAccessTeamMenu, value);
        }

        public bool CanUpdateAccountPreferences
        {
            get => _canUpdateAccountPreferences;
            set => SetProperty(ref _canUpdateAccountPreferences, value);
        }

        public bool CanViewAllTeamMembers
        {
            get => _canViewAllTeamMembers;
            set => SetProperty(ref _canViewAllTeamMembers, value);
        }

        public bool CanExecuteDownloadCommand() => !IsBusy;
        
        /// <summary>
        /// Needs both a loaded preference and the update permission, so it returns false until
        /// LoadPreferencesData has succeeded.
        /// </summary>
        public bool CanExecuteOpenAccountPreferencesCommand() => _accountPreference != null && CanUpdateAccountPreferences;

        /// <summary>
        /// Row selection opens the detail page only for users without team menu access. Those users
        /// still have the Edit item in each row's menu.
        /// </summary>
        public bool CanExecuteSelectTeamMemberCommand() => !CanAccessTeamMenu;

        /// <summary>
        /// Null text is rejected here, which is what lets LoadSuggestedTeamMembers read
        /// searchText.Length without a null check.
        /// </summary>
        public bool CanExecuteSearchSuggestionsCommand(object text) => text != null;

        /// <summary>
        /// Yields false whenever IsRefreshing is true, and the value of IsBusy otherwise.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        /// <summary>
        /// The text starts with the all-members option when CanViewAllTeamMembers is true, or the
        /// my-members option otherwise, followed by a space, the shared description and the suffix
        /// constant. LoadPreferencesData raises its change because it depends on that flag.
        /// </summary>
        public string AccountPreferencesDescription =>
            $"{(CanViewAllTeamMembers ? Translator[AccountPreferenceValidationKeyConstants.TeamMembersAccountPreferenceOption] : Translator[AccountPreferenceValidationKeyConstants.MyTeamMembersAccountPreferenceOption])}" +
            $" {Translator[AccountPreferenceValidationKeyConstants.TeamMembersAccountPreferenceDescription]}{TeamMembersPageConstants.AccountPreferencesDescriptionSuffix}";

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            if (!NoAccess && IsAuthenticated)
            {
                OnPropertyChanged(nameof(FiltersCount)); //Needed to set initial value on the filter icon
                // Sort options are built here, once per initialization and only for authorized
                // users, so every later request can resolve a sort value.
                LoadSortModels();
            }
        }

        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // Leaving the page restores the resize soft-input mode, undoing the pan mode that
            // OnNavigatedToAsync sets.
            await _inputModeService.SetResizeWindowSoftInputModeAdjust();
            await base.OnNavigatedFromAsync(navigationParameters);
            // Leaving by tab switch clears filters, sort, suggestions and search text, so the next
            // visit starts from an unfiltered list. Other ways of leaving keep them.
            if (navigationParameters is { NavigationMode: NavigationMode.TabSelection })
            {
                FilterState = new TeamMembersFilterState();
                SortModel = null;
                ResetSuggestions();
                SearchTerm = null;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // Pan mode stays on while the page is visible; OnNavigatedFromAsync switches back to
            // resize.
            await _inputModeService.SetPanWindowSoftInputModeAdjust();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (!NoAccess && IsAuthenticated)
            {
                // A centre id from the drawer is added to the existing FilterState in place. The
                // setter does not fire because the object is unchanged, so FiltersCount is raised
                // by hand on the main thread.
                if (navigationParameters.TryGetValue(NavigationParameterConstants.DrawerItemCentreId, out int selectedCentreNumber))
                {
                    FilterState.Centres.Add(selectedCentreNumber);
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => OnPropertyChanged(nameof(FiltersCount)));
                }

                // Arriving through the bottom bar hides the page's own navigation bar.
                if (navigationParameters.TryGetValue(NavigationParameterConstants.IsBottomBarNavigation, out bool isBottomBarNavigation) && isBottomBarNavigation)
                {
                    HasNavigationBar = false;
                }

                // A detail page returning an edited member swaps that one row in place, with no
                // reload. A member that is not in Items is left out of the list.
                if (navigationParameters.TryGetValue(StringConstants.MemberUpdated, out TeamMemberModel teamMember))
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => UpdateTeamMember(teamMember));
                }
                else
                {
                    // forceReloadData stays false when the key is missing.
                    navigationParameters.TryGetValue(NavigationParameterConstants.ForceReloadData, out bool forceReloadData);

                    // A back navigation keeps the current list unless a reload was forced or the
                    // primary financial account changed since the last load. Example: returning
                    // from the detail page with no flags and the same account exits here with no
                    // request.
                    if (navigationParameters.NavigationMode == NavigationMode.Back &&
                        forceReloadData == false &&
                        _primaryFinancialAccountNumber == UserContext.PrimaryFinancialAccountNumber)
                    {
                        return;
                    }

                    // Recorded before reloading, so the next back navigation compares against this
                    // account.
                    _primaryFinancialAccountNumber = UserContext.PrimaryFinancialAccountNumber;
                    await ReloadData(cancellationToken);
                    InitialLoadComplete = true;
                }
            }
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Drops a refresh that arrives while another is running. The finally block clears both
            // flags even if LoadTeamMembers throws, although LoadTeamMembers catches its own
            // exceptions.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;

                await LoadTeamMembers();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            // The next page loads only while pages remain and the list holds at least a full page.
            // Example: with _pageSize 10, _totalPages 3, _pageNumber 1 and 10 items, page 2 is
            // requested; after a search that returned 4 items on one page, nothing happens.
            if (_pageNumber < _totalPages)
            {
                if (Items.Count >= _pageSize)
                {
                    try
                    {
                        // GetItems(false) advances _pageNumber but leaves the totals and facets
                        // from the first page as they are.
                        var filteredList = await GetItems(false);
                        // The append is posted to the main thread without awaiting, so this method
                        // can return before the new rows appear.
                        DeviceExtensions.InvokeOnMainThreadAndForget(() => { Items.AddRange(filteredList, NotifyCollectionChangedAction.Add); });
                    }
                    catch (Exception ex)
                    {
                        await HandleException(ex);
                    }
                }
            }
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A state of another FilterState type, or null, becomes a new empty
            // TeamMembersFilterState. Assigning through the property raises FiltersCount, and the
            // list then reloads from page 1.
            FilterState = filterState as TeamMembersFilterState ?? new TeamMembersFilterState();
            await LoadTeamMembers();
        }

        /// <summary>
        /// The argument is ignored; false is always passed to the base implementation.
        /// </summary>
        public override Task ExecuteOpenSortCommand(bool setSortModel = true) => base.ExecuteOpenSortCommand(false);

        protected override async Task ReloadData()
        {
            // This is the base-class reload path. LoadTeamMembers restarts at page 1, and
            // ProcessRequest wraps the call.
            await ProcessRequest(() => LoadTeamMembers());
        }

        /// <summary>
        /// Builds the filter panel configuration from four folders with translated labels, the
        /// contacts folder also receiving _keyContactRoles. It also takes the team reducer,
        /// ApplyFilterCommand, this same method as the reset callback, and UpdateFacets as the
        /// facet updater.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState true, a new empty state receives the current state's
            // InitialFacetState. Otherwise the live FilterState object itself is reused, and
            // SetFacets changes it to the latest _facetCollection.
            var filterState = clearState
                ? new TeamMembersFilterState()
                : FilterState;

            filterState.SetFacets(clearState
                ? ((FilterState)FilterState).InitialFacetState
                : _facetCollection);

            var permissionFilterFolder = TeamMembersFilterFolders.Permissions(
                Translator[TeamMembersPageConstants.TitlePermissionFolder],
                Translator[TeamMembersPageConstants.All],
                Translator[TeamMembersPageConstants.Central],
                Translator[TeamMembersPageConstants.Regional]);

            var subscriptionsFilterFolder = TeamMembersFilterFolders.Subscriptions(
                Translator[TeamMembersPageConstants.TitleSubscriptionFolder],
                Translator[TeamMembersPageConstants.All],
                Translator[TeamMembersPageConstants.Subscribes],
                Translator[TeamMembersPageConstants.NotSubscribed]);

            var contactsFilterFolder = TeamMembersFilterFolders.Contacts(
                Translator[TeamMembersPageConstants.TitleContactRolesFolder],
                Translator[TeamMembersPageConstants.Email],
                Translator[TeamMembersPageConstants.Phone],
                Translator[TeamMembersPageConstants.MailShot],
                Translator[TeamMembersPageConstants.EmergencyContact],
                _keyContactRoles);

            var devicesFilterFolder = TeamMembersFilterFolders.Devices(
                Translator[TeamMembersPageConstants.TitleDevicesFolder],
                Translator[TeamMembersPageConstants.All],
                Translator[TeamMembersPageConstants.WeWorkHotSpot],
                Translator[TeamMembersPageConstants.WeWorkMobileApp]);

            Func<FilterState, FilterAction, FilterState> reducer = TeamMembersFilterReducer.Reduce;

            Func<FilterState, Task<Dictionary<string, List<string>>>> updater = UpdateFacets;
            var filterConfig = new FilterConfigBuilder(filterState)
                .WithFolder(permissionFilterFolder)
                .WithFolder(subscriptionsFilterFolder)
                .WithFolder(contactsFilterFolder)
                .WithFolder(devicesFilterFolder)
                .WithReducer(reducer)
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .WithFacetUpdater(updater)
                .Build();

            return filterConfig;
        }

        /// <summary>
        /// The full reload used on navigation. It runs only when there is no page navigation bar or
        /// company setup is completed, then starts the four loads through ProcessRequests with the
        /// caller's cancellation token.
        /// </summary>
        private async Task ReloadData(CancellationToken ct = default)
        {
            if (NavigationBar == null || UserContext.IsCompanySetupCompleted)
            {
                await ProcessRequests(null, new Func<Task<ResponseData>>[]
                {
                    () => LoadCentres(ct),
                    () => LoadTeamMembers(ct),
                    () => LoadKeyContactRoles(ct),
                    () => LoadPreferencesData(ct)
                }, true, true, false);
            }
        }

        private async Task<ResponseData> LoadTeamMembers(CancellationToken ct = default)
        {
            try
            {
                // Always restarts at page 1: it clears suggestions and _pageNumber, fetches with
                // facet counting, and replaces Items on the main thread. Errors go to
                // HandleException and come back as a 500 ResponseData rather than being thrown.
                ResetSuggestions();
                _pageNumber = 0;

                var items = await GetItems(true, ct);
                await DeviceExtensions.InvokeOnMainThreadAsync(() => Items.ReplaceRange(items));
                return new ResponseData(200, null);
            }
            catch (Exception ex)
            {
                await HandleException(ex);
                return new ResponseData(500, string.Empty);
            }
        }

        private async Task<IEnumerable<TeamMemberModel>> GetItems(bool calculateFacetCount = true, CancellationToken ct = default)
        {
            // Fetches the page after _pageNumber using the current search, sort and filter. When
            // Data is null the list stays empty, but the personal-account marking and menu setup
            // still run.
            ResponseData<PagedList<TeamMemberModel>> apiData = await _contactRemoteService.GetContacts(GetSearchRequest(), ct);

            var list = new List<TeamMemberModel>();

            if (apiData.Data != null)
            {
                list = apiData.Data.Results.ToList();
                _pageNumber = apiData.Data.Page;
                if (calculateFacetCount)
                {
                    _totalPages = apiData.Data.TotalPages;
                    _pageSize = apiData.Data.PageSize;
                    _totalCount = apiData.Data.TotalCount;

                    if (apiData.Data.Facets != null)
                    {
                        // Facets are replaced only when present, so a response without them keeps
                        // the earlier counts.
                        _facetCollection = apiData.Data.Facets;
                    }
                }
            }

            // The signed-in user's own row is flagged before SetMemberMenuItems runs, because that
            // flag decides whether a Delete item is added. Flagging after the menus are built
            // would give the user's own row a Delete item.
            if (UserContext.ContactId != null)
            {
                var userProfile = list.Find(t => t.Id.Equals(UserContext.ContactId));

                if (userProfile != null)
                {
                    userProfile.IsPersonalAccount = true;
                    userProfile.MemberDetails = UserContext.CompanyName;
                }
            }

            SetMemberMenuItems(list);
            return list;
        }

        private void UpdateTeamMember(TeamMemberModel teamMember)
        {
            // Matches by Id and replaces the row at the same index, so its position and the other
            // rows stay unchanged. A change for Items is raised as well.
            var existingTeamMember = Items.FirstOrDefault(t => t.Id == teamMember.Id);
            if (existingTeamMember == null)
            {
                return;
            }

            var index = Items.IndexOf(existingTeamMember);
            Items[index] = teamMember;
            OnPropertyChanged(nameof(Items));
        }

        /// <summary>
        /// Returns true when the given id appears with one of the four listed roles, either among
        /// the account's default key contacts or in any centre's key contacts. A failed request,
        /// null data, or two empty lists all give false. RemoveTeamMember passes the member's Id as
        /// accountNumber.
        /// </summary>
        private async Task<bool> IsThereAnyAdmins(string accountNumber)
        {
            var apiData = await ProcessRequest(() => _accountKeyContactsRemoteService.GetMyAccountKeyContacts());
            if (apiData.IsSuccessful && apiData.Data != null &&
                (!apiData.Data.CentresKeyContacts.IsNullOrEmpty() || !apiData.Data.DefaultKeyContacts.IsNullOrEmpty()))
            {
                var adminRoles = new List<ContactRoleType>
                {
                    ContactRoleType.CountryManager,
                    ContactRoleType.RegionalManager,
                    ContactRoleType.MemberServices,
                    ContactRoleType.MelbourneHub
                };

                // The null-conditional with ?? 0 covers one list being null while the other has
                // entries, which the IsNullOrEmpty check above allows.
                var defaultKeyContacts = apiData.Data.DefaultKeyContacts?.Count(t =>
                    adminRoles.Contains(t.ContactRoleId) && accountNumber == t.ContactId) ?? 0;

                var centreKeyContacts = apiData.Data.CentresKeyContacts?.Count(t =>
                    t.KeyContacts.Any(s => adminRoles.Contains(s.ContactRoleId) && accountNumber == s.ContactId)) ?? 0;
                return defaultKeyContacts > 0 || centreKeyContacts > 0;
            }

            return false;
        }

        private void LoadSortModels()
        {
            // Builds four sort options, for name and for email, each ascending and descending, and
            // marks name ascending as selected. This method does not set SortModel; while
            // SortModel is null, GetSortValue and GetSortDirection fall back to name ascending.
            var firstSortModel = new SortModel(
                new SortCriteria
                {
                    Title = Translator[TeamMembersPageConstants.NameAscending],
                    Value = TeamMembersPageConstants.NameSortValue
                },
                SortDirection.Ascending);
            firstSortModel.IsSelected = true;

            var sortList = new List<SortModel>
            {
                firstSortModel,
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[TeamMembersPageConstants.NameAscending],
                        Value = TeamMembersPageConstants.NameSortValue
                    },
                    SortDirection.Descending),
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[TeamMembersPageConstants.EmailAscending],
                        Value = TeamMembersPageConstants.EmailSortValue
                    },
                    SortDirection.Ascending),
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator[TeamMembersPageConstants.EmailAscending],
                        Value = TeamMembersPageConstants.EmailSortValue
                    },
                    SortDirection.Descending)
            };

            SortModels = sortList;
        }

        private async Task LoadSuggestedTeamMembers(string searchText)
        {
            // Writes the backing field directly, so no SearchTerm change is raised while typing,
            // yet GetSearchRequest still reads the new value through SearchTerm. Fewer than three
            // characters clears the suggestions with no request: "Jo" clears them, "Joh" queries.
            _searchTerm = searchText;

            if (searchText.Length >= 3)
            {
                await GetFilteredTeamMembers();
            }
            else
            {
                ResetSuggestions();
            }
        }

        private void ResetSuggestions()
        {
            SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
        }

        private async Task GetFilteredTeamMembers()
        {
            // Suggestions reuse the main list's request from page 1 with the fixed page size of
            // 10. Resetting _pageNumber and then storing the returned page also shifts where the
            // next load-more call starts.
            _pageNumber = 0;
            var apiData = await ProcessRequest(() => _contactRemoteService.GetContacts(GetSearchRequest()));

            if (apiData.Data != null && !apiData.Data.Results.IsNullOrEmpty())
            {
                _pageNumber = apiData.Data.Page;
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>(apiData.Data.Results);
            }
            else
            {
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            }
        }

        private void SetMemberMenuItems(IEnumerable<TeamMemberModel> list)
        {
            // Rebuilds each member's menu. Edit is always added. Delete is added when the row is
            // not the user's own and the delete permission is held. Link is added when
            // CanAddTeamMembers is true and the member has no user profile. Each command casts its
            // argument back to TeamMemberModel and runs fire-and-forget.
            foreach (var teamMember in list)
            {
                teamMember.MenuItems = new List<ActionMenuItem>
                {
                    new()
                    {
                        Command = item => OnExecuteOpenEditTeamMemberCommand(item as TeamMemberModel).FireAndForgetSafeAsync(),
                        Title = Translator[TeamMembersPageConstants.Edit]
                    }
                };

                if (!teamMember.IsPersonalAccount && UserContext.HasPermission(TeamMembersPageConstants.CanDeleteMemberPermission))
                {
                    teamMember.MenuItems.Add(new ActionMenuItem
                    {
                        Command = item => RemoveTeamMember(item as TeamMemberModel).FireAndForgetSafeAsync(),
                        Title = Translator[TeamMembersPageConstants.Delete]
                    });
                }

                if (CanAddTeamMembers && !teamMember.HasUserProfile)
                {
                    teamMember.MenuItems.Add(new ActionMenuItem
                    {
                        Command = item => OnExecuteLinkTeamMemberCommand(item as TeamMemberModel).FireAndForgetSafeAsync(),
                        Title = Translator[TeamMembersPageConstants.LinkAction]
                    });
                }
            }
        }

        private async Task<ResponseData> LoadPreferencesData(CancellationToken ct = default)
        {
            var response = await _preferencesRemoteService.GetAccountPreferences(PreferenceSettingType.ViewTeam, ct);
            if (response.IsSuccessful && response.Data!=null)
            {
                _accountPreference = response.Data;
                // The stored preference value is compared as a string with the numeric byte value
                // of CentralTeam written in decimal. On failure the flag falls back to
                // CanViewAllPermission, and _accountPreference keeps its earlier value.
                CanViewAllTeamMembers = _accountPreference.Value == ((byte) PreferenceValue.CentralTeam).ToString();
            }
            else
            {
                CanViewAllTeamMembers = UserContext.HasAnyPermission(TeamMembersPageConstants.CanViewAllPermission);
            }
            // Raised on both paths because the description depends on CanViewAllTeamMembers
            // however it was set.
            OnPropertyChanged(nameof(AccountPreferencesDescription));
            return response;
        }

        private ContactSearchRequest GetSearchRequest()
        {
            // Requests the page after the last one received, with a fixed size of 10. Build
            // receives whether any search, sort or filter is active.
            var page = _pageNumber + 1;

            var pageSize = 10;
            var searchRequest = new TeamMembersContactSearchRequestBuilder()
                .WithContactName(SearchTerm.IfNullReturnEmpty())
                .WithSortBy(GetSortValue())
                .WithSortDirection(GetSortDirection())
                .WithTeamMembersFilterState(FilterState)
                .WithPage(page)
                .WithPageSize(pageSize)
                .WithFacets(_facets)
                .Build(HasSearchCriteria());
            return searchRequest;
        }

        /// <summary>
        /// Export request: the same criteria as the list, but page 1 with page size _totalCount, so
        /// a single page covers the total recorded by the last first-page load. No facets are
        /// requested.
        /// </summary>
        private ContactSearchRequest GetSuggestedContactSearchRequest()
            => new TeamMembersContactSearchRequestBuilder()
                .WithContactName(SearchTerm.IfNullReturnEmpty())
                .WithSortBy(GetSortValue())
                .WithSortDirection(GetSortDirection())
                .WithTeamMembersFilterState(FilterState)
                .WithPage(1)
                .WithPageSize(_totalCount)
                .Build(HasSearchCriteria());

        private bool HasSearchCriteria()
        {
            // An empty search term counts as no criteria. Example: SearchTerm "", SortModel null
            // and FiltersCount 0 give false.
            if (SearchTerm != null && SearchTerm.Length > 0)
            {
                return true;
            }

            if (SortModel != null)
            {
                return true;
            }

            return FiltersCount > 0;
        }

        // Facet counts
        private async Task<Dictionary<string, List<string>>> UpdateFacets(FilterState filterState)
        {
            // Counts facets for the candidate filter state passed in, not the live FilterState. It
            // uses a fixed name-ascending sort, page size 0 and no search term. A failed response
            // or null Data returns an empty dictionary.
            var facets = new Dictionary<string, List<string>>();
            var teamMembersFilterState = (TeamMembersFilterState)filterState;

            var searchRequest = new TeamMembersContactSearchRequestBuilder()
                .WithSortBy(TeamMembersPageConstants.NameSortValue)
                .WithSortDirection(SortDirectionType.Ascending)
                .WithTeamMembersFilterState(teamMembersFilterState)
                .WithPage(_pageNumber + 1)
                .WithPageSize(0)
                .WithFacets(_facets)
                .Build(true);

            var response = await ProcessRequest(() => _contactRemoteService.GetContacts(searchRequest));

            if (response.IsSuccessful)
            {
                facets = response.Data?.Facets ?? new Dictionary<string, List<string>>();
            }

            return facets;
        }

        /// <summary>
        /// Name is used when no sort has been chosen.
        /// </summary>
        private string GetSortValue() => SortModel != null ? SortModel.SortCriteria.Value : TeamMembersPageConstants.NameSortValue;

        private SortDirectionType GetSortDirection()
        {
            if (SortModel == null)
            {
                return SortDirectionType.Ascending;
            }

            // Descending only when the model's direction value equals DescendingIndicator; any
            // other value means ascending.
            return SortModel.SortDirection.Value.Equals(TeamMembersPageConstants.DescendingIndicator) ? SortDirectionType.Descending : SortDirectionType.Ascending;
        }

        private async Task<ResponseData> LoadKeyContactRoles(CancellationToken ct = default)
        {
            var response = await ProcessRequest(() => _keyContactsRemoteService.GetAllKeyContactRoles(ct));
            if (response.IsSuccessful)
            {
                // Roles are copied only on success. A failure leaves the previous list, which is
                // null on the first load.
                _keyContactRoles = new List<KeyContactRole>(response.Data);
            }

            return response;
        }

        private async Task<ResponseData> LoadCentres(CancellationToken ct = default)
        {
            // Asks for page 1 with size 10.
            var response = await _accountRemoteService.GetCentres(1, 10, true, ct);
            if (!response.IsSuccessful || response.Data == null)
            {
                return response;
            }

            // Ops centres are left out. A failed request keeps the earlier centres.
            Centres = response.Data.Where(x => !x.IsOpsCentre).ToList();
            // An "All centres" entry with CentreNumber 0 is put first, after the ops centres are
            // filtered out.
            Centres.Insert(0, new Centre {Name = Translator[TeamMembersPageConstants.AllCentres], CentreNumber = 0});
            return response;
        }

        private async Task OnExecuteSearchSuggestionsCommand(string searchText)
        {
            await LoadSuggestedTeamMembers(searchText);
        }

        private async Task OnExecuteOpenEditTeamMemberCommand(TeamMemberModel teamMember)
        {
            // Clears suggestions before navigating, so no old suggestions remain when the user
            // returns.
            ResetSuggestions();
            // The detail page returns the edited member under the MemberUpdated key, which
            // OnNavigatedToAsync uses to update the row in place.
            await NavigationService.NavigateAsync<TeamMemberDetailViewModel>(new NavigationParameters
            {
                {StringConstants.TeamMember, teamMember}
            }, false);
        }

        private async Task OnExecuteAddNewTeamMemberCommand()
        {
            await NavigationService.NavigateAsync<InviteTeamMemberPageViewModel>();
        }

        private async Task OnExecuteSearchTeamMembersCommand(string searchText)
        {
            // Writes the backing field without a change notification, then shows a loader around a
            // full reload from page 1. CancelSearch passes the empty string, which
            // HasSearchCriteria treats as no search.
            _searchTerm = searchText;
            ShowLoader(false);
            await LoadTeamMembers();
            HideLoader();
        }

        private async Task OnExecuteLoginOrRegisterCommand()
        {
            await _authCoordinator.AuthenticateOnTab(TeamMembersPageConstants.PageName);
        }

        private async Task OnExecuteDownloadCSVMembersCommand()
            => await DownloadTeamMembersDocument(ReportFormatType.CSV);

        private async Task OnExecuteDownloadXLSMembersCommand()
            => await DownloadTeamMembersDocument(ReportFormatType.XLSX);

        private async Task OnExecuteCancelSearchCommand() => await OnExecuteSearchTeamMembersCommand(string.Empty);

        private async Task OnExecuteLoadCentresCommand() => await LoadCentres();

        private void OnExecuteFocusChangedCommand(bool focused)
        {
            // Only iOS reacts: scrolling is off while the field has focus and back on when focus
            // leaves. Other platforms ignore the event.
            if (_deviceInfo.Platform == DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !focused;
            }
        }

        private async Task RemoveTeamMember(TeamMemberModel teamMember)
        {
            // First checks behind a loader whether the member holds an admin key-contact role; if
            // so, an error toast is shown and nothing is deleted. Otherwise a confirmation popup
            // follows, and the delete request runs only if the user confirms.
            ShowLoader();
            var hasAdmins = await IsThereAnyAdmins(teamMember.Id);
            HideLoader();

            if (hasAdmins)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    ToastService.Error(null, Translator[TeamMembersPageConstants.RemoveAdminErrorMessage]));
                return;
            }

            var confirmationPopup = new NavigationParameters
            {
                {PopupParameterNameConstants.PopupTitle, Translator[TeamMembersPageConstants.ConfirmDeleteTitle]},
                {PopupParameterNameConstants.PopupDescription, Translator[TeamMembersPageConstants.ConfirmDeleteDescription]},
                {PopupParameterNameConstants.PopupSubDescription, Translator[TeamMembersPageConstants.ConfirmDeleteSubDescription]},
                {PopupParameterNameConstants.LeftButtonText, Translator[TeamMembersPageConstants.CancelButtonText]},
                {PopupParameterNameConstants.RightButtonText, Translator[TeamMembersPageConstants.YesButtonText]}
            };

            var confirmDelete = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationPopup);

            if (confirmDelete)
            {
                // Maps NotFound to a specific message for ProcessRequest; other statuses use its
                // default handling.
                var errors = new Dictionary<ResponseStatus, string>
                {
                    {ResponseStatus.NotFound, Translator[TeamMembersPageConstants.RemoteUserNotFoundErrorMessage]}
                };

                ShowLoader();

                var deleteResponse = await ProcessRequest(() => _contactRemoteService.DeleteContact(teamMember.Id), errors);

                if (deleteResponse.IsSuccessful)
                {
                    AnalyticsService.MemberDeletionSuccessTelemetry(UserContext.AccountId, UserContext.CompanyName, teamMember.IsAdmin, UploadType.Editable);
                    // The row is removed locally with no reload, so the totals and facets keep
                    // their old counts until the next full load. The success toast interpolates
                    // the member's first-last name.
                    Items.Remove(teamMember);
                    ToastService.Success(null, Translator[TeamMembersPageConstants.ConfirmDeleteSuccessDescription].Interpolate(
                        new Dictionary<string, string>
                        {
                            { TeamMembersPageConstants.NameInterpolationVariable, teamMember.PersonalName.ToString(PersonName.PersonalNameFormat.FirstLast, Translator.CurrentCultureInfo) }
                        }));
                }

                // The loader is hidden whether or not the deletion succeeded.
                HideLoader();
            }
        }

        private async Task OnExecuteLinkTeamMemberCommand(TeamMemberModel teamMember)
        {
            ShowLoader();
            // ProcessRequest gets no error map and a final false; the outcome is shown as a toast
            // below instead.
            var result = await ProcessRequest(() => _contactRemoteService.LinkContact(teamMember.Id), null, false);
            HideLoader();
            if (result.IsSuccessful)
            {
                AnalyticsService.AddMemberSuccessTelemetry(UserContext.AccountId, UserContext.CompanyName, teamMember.IsAdmin, UploadType.Editable);
                ToastService.Success(string.Empty, Translator[TeamMembersPageConstants.LinkTeamMemberSuccess]);
            }
            else
            {
                // Status 409 shows the conflict message; every other failure shows the generic
                // message.
                var errorMessage = result.StatusCode == 409
                    ? Translator[TeamMembersPageConstants.LinkTeamMemberConflictErrorMessage]
                    : Translator[TeamMembersPageConstants.GenericLinkTeamMemberFailure];

                ToastService.Error(string.Empty, errorMessage);
            }
        }

        private async Task DownloadTeamMembersDocument(ReportFormatType reportFormatType)
        {
            ResponseData<FileData> response;
            // The loading scope covers only the export request, so the file is saved after the
            // loader is gone. A failed response or null data means nothing is saved and no message
            // is shown here.
            using (Loading())
            {
                var contactSearchRequest = GetSuggestedContactSearchRequest();

                response = await _contactRemoteService.DownloadContactsDocument(reportFormatType, contactSearchRequest);
            }

            if (response.IsSuccessful && response.Data != null)
            {
                await _downloadsManager.SaveFile(response.Data);
            }
        }

        private async Task OnExecuteOpenAccountPreferencesPopupCommand()
        {
            // The popup receives the current preference. A true result shows a toast and reloads
            // the preference, which refreshes CanViewAllTeamMembers and the description; any other
            // result changes nothing.
            var navParameters = new NavigationParameters {{NavigationParameterConstants.Data, _accountPreference}};
            var result = await PopupService.ShowPopupWithResult<TeamAccountPreferencesPopupPageViewModel, bool>(navParameters);
            if (result)
            {
                ToastService.Success(null, Translator[TeamMembersPageConstants.AccountPreferenceUpdatedDescription]);
                await LoadPreferencesData();
            }
        }
    }
}
