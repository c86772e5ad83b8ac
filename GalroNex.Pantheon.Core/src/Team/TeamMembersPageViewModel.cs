/*
 * Drives a paged, searchable, filterable and sortable list of an account's team members.
 * Navigating to the page runs GetContacts, which loads centres, the first page of members, key
 * contact roles and account preferences together. Paging state (_pageNumber, _totalPages,
 * _pageSize, _totalCounts) and _initialFacetState are written by GetTeamMembers and read by
 * PageRequest, ExecuteLoadMoreCommand, FacetRequest and ResetFilter. Search suggestions, the main
 * list, facet lookups and document downloads all build their requests from the same SearchTerm,
 * SortModel and FilterState. Removing a member first checks key-contact status, then asks for
 * confirmation, then deletes and updates Items locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Team.Models;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Team;
using GalroNex.Pantheon.Core.ViewModels.Team.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.Preferences;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
namespace GalroNex.Pantheon.Core.Team
{
    public class TeamMembersPageViewModel : BaseMenuListViewModel<TeamMemberModel>
    {
        #region Private Fields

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
        /// Facet names requested along with each list page and facet lookup. They are the names of
        /// three TeamMemberModel properties. FacetRequest leaves them out.
        /// </summary>
        private readonly IEnumerable<string> _facetsFilter = new[]
        {
            nameof(TeamMemberModel.Centre),
            nameof(TeamMemberModel.ContactAccess),
            nameof(TeamMemberModel.MyInspireSubscription)
        };

        private bool _canAddTeamMembers;
        private bool _canDownloadTeamMembers;
        private bool _canAccessTeamMenu;
        private bool _canUpdateAccountPreferences;
        private bool _canViewAllTeamMembers;
        private bool _hasNavigationBar;
        private bool _isCompanySetupCompleted;
        /// <summary>
        /// Starts true. Only OnFocusChanged clears it, and only on iOS.
        /// </summary>
        private bool _isCollectionViewScrollingEnabled = true;
        private string _searchTerm;
        private bool _initialLoadComplete;
        private string _accountNumber;
        /// <summary>
        /// Last page number the server returned, or 0 after a reset. Requests ask for _pageNumber +
        /// 1, so a reset to 0 fetches page 1, and a response with Page 1 makes load-more ask for
        /// page 2.
        /// </summary>
        private int _pageNumber;
        /// <summary>
        /// Set only by first-page loads (setTotals true). It stays 0 before the first load, so
        /// ExecuteLoadMoreCommand returns early until then.
        /// </summary>
        private int _totalPages;
        private int _pageSize;
        /// <summary>
        /// Total matching rows from the last first-page load. FacetRequest uses it as the page size
        /// so a download covers every row in one page.
        /// </summary>
        private int _totalCounts;
        /// <summary>
        /// Facets from the last first-page response that carried any. ResetFilter applies them when
        /// it keeps the current state.
        /// </summary>
        private Dictionary<string, List<string>> _initialFacetState;
        /// <summary>
        /// Null until GetKeyContactRoles succeeds. A failed call keeps the previous list.
        /// </summary>
        private List<KeyContactRole> _keyContactRoles;
        private ObservableRangeCollection<TeamMemberModel> _suggestedTeamMembers;
        private TeamMembersFilterState _filterState;
        /// <summary>
        /// Null until GetAccountPreferences succeeds. While it is null,
        /// OpenAccountPreferencesCommand cannot execute.
        /// </summary>
        private PreferenceSetting _accountPreferences;

        #endregion

        #region Commands
		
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
        #endregion
        
        #region Lists
		
        public List<Centre> Centres { get; private set; }
        
        public ObservableRangeCollection<TeamMemberModel> SuggestedTeamMembers
        {
            get => _suggestedTeamMembers;
            set => SetProperty(ref _suggestedTeamMembers, value);
        }
        #endregion
        #region Properties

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
                // FiltersCount is derived from FilterState and has no backing field, so its change
                // must be raised here whenever a different state is assigned.
                if (SetProperty(ref _filterState, value) is true)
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

        /// <summary>
        /// Reads the current state, so changes made inside the state object (such as adding a
        /// centre) need a manual OnPropertyChanged(nameof(FiltersCount)).
        /// </summary>
        public int FiltersCount => FilterState.FiltersApplied;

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
        #endregion

        #region Constructors

        /// <summary>
        /// Permission flags and NoAccess are computed once from UserContext here. Nothing else in
        /// this class recomputes them. IAuthService is resolved twice: once for the base class and
        /// once for the navigation bar.
        /// </summary>
        public TeamMembersPageViewModel(IBaseService baseService,
            IDependencyWrapper<TeamMembersPageViewModel> dependencyWrapper) : base(baseService,
            dependencyWrapper.Get<IAuthService>(), dependencyWrapper.Get<IKeyboardService>())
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
            _initialFacetState = new Dictionary<string, List<string>>();
            Centres = new List<Centre>();
            // Company setup counts as completed when the user context has a non-empty account id.
            IsCompanySetupCompleted = !string.IsNullOrEmpty(UserContext.AccountId);
            HasBottomNavigationBar = true;
            // Users who can allocate regional teams get no navigation bar, so NavigationBar stays
            // null for them. GetContacts relies on that null to skip its company-setup check.
            HasNavigationBar = !UserContext.HasPermission(StringKeys.Permissions.CanAllocateRegionalTeams);

            if (HasNavigationBar)
            {
                NavigationBar = new NavigationBar(baseService.NavigationService,
                    dependencyWrapper.Get<IAuthService>(), baseService.UserContext, _authCoordinator,
                    StringKeys.Pages.TeamMembersPage);
            }

            // Must be assigned before any code reads FiltersCount or builds a request, because
            // both dereference FilterState.
            FilterState = new TeamMembersFilterState();

            SearchSuggestionsCommand = new CustomAsyncCommand<string>(SearchSuggestions,
                CanExecuteSearchSuggestionsCommand);

            CancelSearchCommand = new CustomAsyncCommand(ClearSuggestions);

            FocusChangedCommand = new Command<bool>(OnFocusChanged);

            // The plain list row can be selected only when the team menu is not available.
            // Suggestions use a separate command with no such condition, so a suggestion always
            // opens the detail page.
            SelectTeamMemberCommand =
                new CustomAsyncCommand<TeamMemberModel>(SelectTeamMember, CanExecuteSelectTeamMemberCommand);

            SelectSuggestedTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(SelectTeamMember);

            AddNewTeamMemberCommand = new CustomAsyncCommand(AddNewTeamMember);
			
            SearchTeamMembersCommand = new CustomAsyncCommand<string>(SearchTeamMembers);

            LoadCentresCommand = new CustomAsyncCommand(() => GetCentres());

            LoginOrRegisterCommand = new CustomAsyncCommand(OnLoginOrRegisterCommand);

            // Both download commands are disabled while IsBusy is true, so a second download
            // cannot start while a request is running.
            DownloadXLSTeamMembersCommand = new CustomAsyncCommand(() => GenerateDocument(ReportFormatType.XLSX), CanExecuteDownloadCommand);

            DownloadCSVTeamMembersCommand = new CustomAsyncCommand(() => GenerateDocument(ReportFormatType.CSV), CanExecuteDownloadCommand);

            RemoveTeamMemberCommand = new CustomAsyncCommand<TeamMemberModel>(RemoveTeamMember);

            OpenAccountPreferencesCommand = new CustomAsyncCommand(OpenAccountPreferences, CanExecuteOpenAccountPreferencesCommand);
			
            // Only authenticated users who lack the view permission get NoAccess. Unauthenticated
            // users get false here, which is why the lifecycle methods also check IsAuthenticated.
            NoAccess = IsAuthenticated && !UserContext.HasPermission(StringKeys.Permissions.CanViewTeamContactInformation);
            CanAddTeamMembers = UserContext.HasAnyPermission(StringKeys.Permissions.CanRegisterInternalTeamMember);
            CanDownloadTeamMembers =
                UserContext.HasAnyPermission(StringKeys.Permissions.CanDownloadTeamMembersDocuments);
            CanAccessTeamMenu = UserContext.HasAnyPermission(StringKeys.Permissions.CanAllocateRegionalTeams);
            CanUpdateAccountPreferences = UserContext.HasAnyPermission(StringKeys.Permissions.CanUpdateAccountSettings);
        }

        #endregion

        #region Methods

        public bool CanExecuteDownloadCommand() => !IsBusy;

        /// <summary>
        /// Needs both a loaded preference object and the permission. Until GetAccountPreferences
        /// succeeds, the popup cannot open.
        /// </summary>
        public bool CanExecuteOpenAccountPreferencesCommand() => _accountPreferences != null && CanUpdateAccountPreferences;

        public bool CanExecuteSelectTeamMemberCommand() => !CanAccessTeamMenu;

        /// <summary>
        /// Blocking null text keeps SearchSuggestions from reading Length on null.
        /// </summary>
        public bool CanExecuteSearchSuggestionsCommand(object text) => text != null;

        /// <summary>
        /// Reports false while a pull-to-refresh is running and otherwise follows IsBusy. For
        /// example, IsRefreshing true with IsBusy true gives false, and IsRefreshing false with
        /// IsBusy true gives true.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;
		
        /// <summary>
        /// Built from one of two texts chosen by CanViewAllTeamMembers, then a tilde, the title and
        /// a dot. It has no backing field, so GetAccountPreferences raises its change by hand.
        /// </summary>
        public string AccountPreferencesDescription => (CanViewAllTeamMembers ? Translator[StringKeys.TeamMembersPage.CanViewAllTeamMembersText] : Translator[StringKeys.TeamMembersPage.NoCanViewAllTeamMembersText]) + StringKeys.Delimiters.Tilde + Translator[StringKeys.TeamMembersPage.CanViewAllTeamMembersTitle] + StringKeys.Delimiters.Dot;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Tab pages and sort options are prepared only for authenticated users who have
            // access. Everyone else sees the no-access or login state.
            if (NoAccess is false && IsAuthenticated)
            {
                OnPropertyChanged(nameof(NavigationBarTabPages));
                LoadSortModels();
            }
        }

        /// <summary>
        /// Restores resize soft-input mode for the next page, because OnNavigatedToAsync switched
        /// to pan mode. Leaving through a tab switch clears filter, sort, suggestions and search
        /// text, so the next visit starts unfiltered. Items themselves are not cleared here.
        /// </summary>
        public override async Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            await _inputModeService.SetResizeWindowSoftInputModeAdjust();

            await base.OnNavigatedFromAsync(navigationParameters);

            if (navigationParameters != null && navigationParameters.NavigationMode == NavigationMode.TabSelection)
            {
                FilterState = new TeamMembersFilterState();
                SortModel = null;
                ResetSuggestedTeamMembers();
                SearchTerm = null;
            }
        }

        /// <summary>
        /// Decides between patching one row, keeping the current list, and a full reload. A
        /// returned TeamMember replaces its row only. A Back navigation with no parent-requested
        /// update and an unchanged primary account keeps the list as it is. Any other case records
        /// the account and reloads centres, members, roles and preferences.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await _inputModeService.SetPanWindowSoftInputModeAdjust();
			
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            if (NoAccess is false && IsAuthenticated)
            {
                // A centre id passed in is added to the existing filter state rather than a fresh
                // one. FiltersCount is raised on the main thread because adding to the list does
                // not notify it.
                if (navigationParameters.TryGetValue(nameof(FilterState.Centres), out int centreId))
                {
                    FilterState.Centres.Add(centreId);

                    await DeviceExtensions.InvokeOnMainThreadAsync(() => OnPropertyChanged(nameof(FiltersCount)));
                }

                if (navigationParameters.TryGetValue(StringKeys.NavigationParameters.DisableTeamMembersMenu,
                        out bool disableTeamMembersMenu)
                    && disableTeamMembersMenu)
                {
                    HasNavigationBar = false;
                }

                if (navigationParameters.TryGetValue(StringKeys.NavigationParameters.TeamMember, out TeamMemberModel updatedTeamMember))
                {
                    // The row update runs on the main thread because it changes the bound Items
                    // collection.
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => UpdateItemsSource(updatedTeamMember));
                }
                else
                {
                    navigationParameters.TryGetValue(StringKeys.NavigationParameters.IsParentInitiatedListUpdate,
                        out bool isParentInitiatedListUpdate);

                    // _accountNumber holds the account from the last full load, so switching the
                    // primary account forces a reload even on Back. It starts null, so the first
                    // visit reloads unless the account number is null too.
                    if (navigationParameters.NavigationMode == NavigationMode.Back && isParentInitiatedListUpdate is false && _accountNumber == UserContext.PrimaryFinancialAccountNumber)
                    {
                        return;
                    }

                    _accountNumber = UserContext.PrimaryFinancialAccountNumber;

                    await GetContacts(cancellationToken);

                    // Set only after a full load. A row patch or an early Back return leaves it
                    // unchanged.
                    InitialLoadComplete = true;
                }
            }
        }

        /// <summary>
        /// IsRefreshDataInProcess stops overlapping refreshes. The finally block clears both flags
        /// even if the load throws, so the refresh spinner cannot stay on.
        /// </summary>
        public override async Task ExecuteRefreshCommand()
        {
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;

                await LoadSuggestedTeamMembers();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Appends the next page to Items. It stops once the last known page has been reached, or
        /// when Items holds fewer rows than a page, which means the list is already complete. For
        /// example, with _pageSize 10 and 7 items it returns without a request. Passing false keeps
        /// the totals and facets from the first page.
        /// </summary>
        public override async Task ExecuteLoadMoreCommand()
        {
            if (_pageNumber >= _totalPages)
            {
                return;
            }

            if (Items.Count < _pageSize)
            {
                return;
            }

            try
            {
                var items = await GetTeamMembers(false);
                // The append is queued to the main thread and not awaited, so the method can
                // return before the rows appear.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => Items.AddRange(items));
            }
            catch (Exception e)
            {
                await HandleException(e);
            }
        }

        /// <summary>
        /// A filter state of another type is replaced by an empty team filter state. The list then
        /// reloads from page 1.
        /// </summary>
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            FilterState = filterState as TeamMembersFilterState ?? new TeamMembersFilterState();

            await LoadSuggestedTeamMembers();
        }

        /// <summary>
        /// Always passes false, whatever the caller asks for.
        /// </summary>
        public override Task ExecuteOpenSortCommand(bool setSortModel = true) => base.ExecuteOpenSortCommand(false);

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs the first-page reload through ProcessRequest instead of calling
        /// LoadSuggestedTeamMembers directly.
        /// </summary>
        protected override async Task ReloadData() =>
            await ProcessRequest(() => LoadSuggestedTeamMembers());

        /// <summary>
        /// With clearState, builds a fresh state seeded with its own initial facets. Otherwise it
        /// reuses the current state with the facets from the last first-page load. The builder
        /// passes ResetFilter itself as the reset callback and LoadFacets as the facet updater, so
        /// the filter screen can rebuild and recount while it is open. Centres includes the
        /// all-centres entry at index 0. _keyContactRoles is passed as is, even while it is still
        /// null.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            var filterState = clearState ? new TeamMembersFilterState() : FilterState;

            filterState.SetFacets(clearState ? FilterState.InitialFacetState : _initialFacetState);

            var filterConfig = new FilterConfigBuilder(filterState)
                .WithFolder(TeamMembersFilterFolders.Centres(Translator[StringKeys.FilterConfig.TeamMembersCentresFolder], Centres))
                .WithFolder(TeamMembersFilterFolders.Permissions(Translator[StringKeys.FilterConfig.TeamMembersPermissionsFolder],
                    Translator[StringKeys.FilterConfig.CanAccessText],
                    Translator[StringKeys.FilterConfig.CantAccessText],
                    Translator[StringKeys.FilterConfig.AccessPermissionsFolder]))
                .WithFolder(TeamMembersFilterFolders.Subscriptions(Translator[StringKeys.FilterConfig.TeamMembersSubscriptionsFolder],
                    Translator[StringKeys.FilterConfig.CanAccessText],
                    Translator[StringKeys.FilterConfig.HasAccessText],
                    Translator[StringKeys.FilterConfig.AccessSubscriptionsFolder]))
                .WithFolder(TeamMembersFilterFolders.Contacts(Translator[StringKeys.FilterConfig.TeamMembersContactsFolder],
                    Translator[StringKeys.FilterConfig.IsKeyContactText],
                    Translator[StringKeys.FilterConfig.NotKeyContactText],
                    Translator[StringKeys.FilterConfig.ContactsFolder],
                    Translator[StringKeys.FilterConfig.KeyContactRolesFolder], _keyContactRoles))
                .WithFolder(TeamMembersFilterFolders.Devices(Translator[StringKeys.FilterConfig.TeamMembersDevicesFolder],
                    Translator[StringKeys.FilterConfig.CanAccessText],
                    Translator[StringKeys.FilterConfig.NoAccessText],
                    Translator[StringKeys.FilterConfig.DevicesFolder]))
                .WithReducer(TeamMembersFilterReducer.Reduce)
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .WithFacetUpdater(LoadFacets);

            return filterConfig.Build();
        }

        /// <summary>
        /// With a navigation bar present, nothing loads until company setup is complete. When
        /// NavigationBar is null, the loads always run.
        /// </summary>
        private async Task GetContacts(CancellationToken cancellationToken = default)
        {
            if (NavigationBar != null && !UserContext.IsCompanySetupCompleted)
            {
                return;
            }

            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                () => GetCentres(cancellationToken),
                () => LoadSuggestedTeamMembers(cancellationToken),
                () => GetKeyContactRoles(cancellationToken),
                () => GetAccountPreferences(cancellationToken)
            }, true, true, false);
        }
        
        /// <summary>
        /// The arguments to GetCentres are passed as is. Ops centres are dropped, and a synthetic
        /// all-centres entry with CentreNumber 0 is inserted at index 0. When Data is null the list
        /// holds only that entry. The raw response is returned so ProcessRequests can judge
        /// success.
        /// </summary>
        private async Task<ResponseData> GetCentres(CancellationToken cancellationToken = default)
        {
            var centres =
                await _accountRemoteService.GetCentres(1, 10, true, cancellationToken);

            Centres = centres.Data?.Where(s => !s.IsOpsCentre).ToList() ?? new List<Centre>();
			
            Centres.Insert(0, new Centre
            {
                Name = Translator[StringKeys.Common.AllCentres],
                CentreNumber = 0
            });
            
            return centres;
        }
        
        /// <summary>
        /// Resets suggestions and sets _pageNumber to 0 so PageRequest asks for page 1. It then
        /// refreshes the totals and replaces Items on the main thread. Exceptions are handled here
        /// and turned into a 500 response, so callers such as GetContacts see a failure instead of
        /// an exception.
        /// </summary>
        private async Task<ResponseData> LoadSuggestedTeamMembers(CancellationToken cancellationToken = default)
        {
            try
            {
                ResetSuggestedTeamMembers();

                _pageNumber = 0;

                var suggestedTeamMembers = await GetTeamMembers(true, cancellationToken);

                await DeviceExtensions.InvokeOnMainThreadAsync(() => Items.ReplaceRange(suggestedTeamMembers));

                return new ResponseData(200, null);
            }
            catch (Exception ex)
            {
                await HandleException(ex);

                return new ResponseData(500, string.Empty);
            }
        }

        private void ResetSuggestedTeamMembers()
        {
            SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
        }

        /// <summary>
        /// Asks for page _pageNumber + 1 with a fixed size of 10, carrying the search text, sort,
        /// filters and facet names. AnyFilter decides the Build argument.
        /// </summary>
        private ContactSearchRequest PageRequest()
        {
            var contactSearchRequest = new TeamMembersContactSearchRequestBuilder()
                .WithContactName(SearchTerm.IfNullReturnEmpty())
                .WithSortBy(GetSortType())
                .WithSortDirection(GetSortDirection())
                .WithTeamMembersFilterState(FilterState)
                .WithPage(_pageNumber + 1)
                .WithPageSize(10)
                .WithFacets(_facetsFilter)
                .Build(AnyFilter());

            return contactSearchRequest;
        }
        
        /// <summary>
        /// Fetches every matching row in one page by using _totalCounts as the page size. For
        /// example, 42 total rows gives page 1 of size 42. Before the first load _totalCounts is 0.
        /// </summary>
        private ContactSearchRequest FacetRequest()
        {
            var request = new TeamMembersContactSearchRequestBuilder()
                .WithContactName(SearchTerm.IfNullReturnEmpty())
                .WithSortBy(GetSortType())
                .WithSortDirection(GetSortDirection())
                .WithTeamMembersFilterState(FilterState)
                .WithPage(1)
                .WithPageSize(_totalCounts)
                .Build(AnyFilter());

            return request;
        }
        
        /// <summary>
        /// With no sort chosen, sorts by last name, which matches the option LoadSortModels marks
        /// as selected.
        /// </summary>
        private string GetSortType()
        {
            return SortModel != null ? SortModel.SortCriteria.Value : StringKeys.Sort.SortLastName;
        }

        /// <summary>
        /// Only an exact match with the descending key gives Descending. Any other value, and a
        /// null SortModel, gives Ascending.
        /// </summary>
        private SortDirectionType GetSortDirection()
        {
            if (SortModel == null)
            {
                return SortDirectionType.Ascending;
            }

            return SortModel.SortDirection.Value.Equals(StringKeys.Sort.SortDescending)
                ? SortDirectionType.Descending
                : SortDirectionType.Ascending;
        }
        
        /// <summary>
        /// True when the search text is non-empty (a single space counts), when any sort has been
        /// chosen, or when at least one filter is applied.
        /// </summary>
        private bool AnyFilter()
        {
            if (SearchTerm != null && SearchTerm.Length > 0)
            {
                return true;
            }

            if (SortModel != null)
            {
                return true;
            }

            if (FiltersCount > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Four options: last name and centre, each ascending and descending. Last name ascending
        /// starts selected, while SortModel itself stays null until the user picks one.
        /// </summary>
        private void LoadSortModels()
        {
            SortModels = new List<SortModel>
            {
                new SortModel(
                    new SortCriteria {Title = Translator[StringKeys.Sort.LastNameText], Value = StringKeys.Sort.SortLastName}, SortDirection.Ascending){IsSelected = true},
                new SortModel(new SortCriteria {Title = Translator[StringKeys.Sort.LastNameText], Value = StringKeys.Sort.SortLastName}, SortDirection.Descending),
                new SortModel(new SortCriteria {Title = Translator[StringKeys.Sort.CentreText], Value = StringKeys.Sort.SortCentre}, SortDirection.Ascending),
                new SortModel(new SortCriteria {Title = Translator[StringKeys.Sort.CentreText], Value = StringKeys.Sort.SortCentre}, SortDirection.Descending)
            };
        }
        
        /// <summary>
        /// On iOS, list scrolling is turned off while the search field has focus and back on when
        /// it loses focus. Other platforms ignore focus changes.
        /// </summary>
        private void OnFocusChanged(bool isFocused)
        {
            if (_deviceInfo.Platform == DevicePlatform.iOS)
            {
                IsCollectionViewScrollingEnabled = !isFocused;
            }
        }
        
        private async Task AddNewTeamMember()
        {
            await NavigationService.NavigateAsync<InviteTeamMemberPageViewModel>();
        }

        /// <summary>
        /// Writes the backing field directly, so no SearchTerm change is raised. Text shorter than
        /// 3 characters clears the suggestions without a request. For example, "ab" clears them and
        /// "abc" searches.
        /// </summary>
        private async Task SearchSuggestions(string text)
        {
            _searchTerm = text;

            if (text.Length < 3)
            {
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            }
            else
            {
                await LoadSuggestions();
            }
        }

        /// <summary>
        /// Shares _pageNumber with the main list: it resets to 0 for page 1 and then stores the
        /// returned page. Items and the totals are not touched. An empty or missing result gives an
        /// empty suggestion list.
        /// </summary>
        private async Task LoadSuggestions()
        {
            _pageNumber = 0;

            var response = await ProcessRequest(() => _contactRemoteService.GetContacts(PageRequest()));

            if (response.Data != null && !response.Data.Results.IsNullOrEmpty())
            {
                _pageNumber = response.Data.Page;
                // These results bypass SetContextMenu, so suggestion rows get no menu items.
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>(response.Data.Results);
            }
            else
            {
                SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            }
        }

        /// <summary>
        /// Stores the text without raising a SearchTerm change and reloads the main list from page
        /// 1.
        /// </summary>
        private async Task SearchTeamMembers(string text)
        {
            _searchTerm = text;

            ShowLoader();

            await LoadSuggestedTeamMembers();

            HideLoader();
        }

        private async Task ClearSuggestions()
        {
            // An empty search reloads the list with only the current sort and filters still
            // applied.
            await SearchTeamMembers(string.Empty);
        }

        private async Task OnLoginOrRegisterCommand()
        {
            await _authCoordinator.AuthenticateOnTab(StringKeys.Pages.TeamMembersPage);
        }

        private async Task SelectTeamMember(TeamMemberModel teamMemberModel)
        {
            // Suggestions are cleared before leaving. OnNavigatedToAsync reads the same TeamMember
            // key when this page is returned to, and uses it to patch the row.
            SuggestedTeamMembers = new ObservableRangeCollection<TeamMemberModel>();
            var navigationParameters = new NavigationParameters
            {
                {StringKeys.NavigationParameters.TeamMember, teamMemberModel}
            };

            await NavigationService.NavigateAsync<TeamMemberDetailViewModel>(navigationParameters, mainTab:false);
        }

        private void UpdateItemsSource(TeamMemberModel memberModel)
        {
            // A returned member that is not in Items is left out. Replacing by index makes the
            // collection raise a replace event for that row.
            var teamMemberToUpdate = Items.FirstOrDefault(t => t.Id == memberModel.Id);
            if (teamMemberToUpdate == null)
            {
                return;
            }

            var index = Items.IndexOf(teamMemberToUpdate);

            Items[index] = memberModel;

            OnPropertyChanged(nameof(Items));
        }
        
        /// <summary>
        /// Roles are stored only on success, so a failed call keeps the previous list. That is null
        /// on a first failure.
        /// </summary>
        private async Task<ResponseData> GetKeyContactRoles(CancellationToken cancellationToken = default)
        {
            var keyContactRoles = await ProcessRequest(() => _keyContactsRemoteService.GetAllKeyContactRoles(cancellationToken));

            if (keyContactRoles.IsSuccessful)
            {
                _keyContactRoles = new List<KeyContactRole>(keyContactRoles.Data);
            }

            return keyContactRoles;
        }

        /// <summary>
        /// Fetches the account's key contacts on every call. It returns false when the request
        /// fails, when there is no data, or when both the default and the centre lists are empty.
        /// </summary>
        private async Task<bool> IsKeyContact(string contactId)
        {
            var accountKeyContacts =
                await ProcessRequest(() => _accountKeyContactsRemoteService.GetMyAccountKeyContacts());

            // && binds tighter than ||, so the last clause is true only when both lists are empty.
            if (!accountKeyContacts.IsSuccessful || accountKeyContacts.Data == null ||
                accountKeyContacts.Data.CentresKeyContacts.IsNullOrEmpty() &&
                accountKeyContacts.Data.DefaultKeyContacts.IsNullOrEmpty())
            {
                return false;
            }

            var contactRoleIdTypes = new List<ContactRoleType>
            {
                ContactRoleType.AssociateDirector,
                ContactRoleType.Manager,
                ContactRoleType.GeographicalRegionManager,
                ContactRoleType.DateRestrictionsNotifiee
            };

            var keyContactsData = accountKeyContacts.Data.DefaultKeyContacts;

            // A null list yields a null count, and a lifted comparison with null is false. For
            // example, a null default list with one matching centre gives null and 1, and the
            // method returns true.
            var defContactCount =  keyContactsData?.Count(s =>
                contactRoleIdTypes.Contains(s.ContactRoleId) && s.ContactId == contactId);

            var centreContactCount = accountKeyContacts.Data.CentresKeyContacts?.Count(s =>
                s.KeyContacts.Any(k => contactRoleIdTypes.Contains(k.ContactRoleId) && k.ContactId == contactId));

            return defContactCount > 0 || centreContactCount > 0;
        }

        /// <summary>
        /// Counts facets for the filter state being edited. The page size is 0 and the request is
        /// built with true, and it ignores the current search text and sort. A failed request or
        /// missing facets gives an empty dictionary. The cast requires a TeamMembersFilterState.
        /// </summary>
        private async Task<Dictionary<string, List<string>>> LoadFacets(FilterState filterState)
        {
            var request = new TeamMembersContactSearchRequestBuilder()
                .WithSortBy(StringKeys.Sort.SortLastName)
                .WithSortDirection(SortDirectionType.Ascending)
                .WithTeamMembersFilterState((TeamMembersFilterState)filterState)
                .WithPage(_pageNumber + 1)
                .WithPageSize(0)
                .WithFacets(_facetsFilter)
                .Build(true);

            var contacts = await ProcessRequest(
                () => _contactRemoteService.GetContacts(request));

            var facets = new Dictionary<string, List<string>>();

            if (contacts.IsSuccessful)
            {
                facets = contacts.Data?.Facets ?? facets;
            }

            return facets;
        }

        /// <summary>
        /// Admins who are also key contacts cannot be removed: they get an error toast and no
        /// popup. Anyone else, including non-admin key contacts, gets a confirmation popup. Only a
        /// successful delete logs telemetry, removes the row from Items and shows a toast with the
        /// member's full name.
        /// </summary>
        private async Task RemoveTeamMember(TeamMemberModel teamMember)
        {
            ShowLoader(true);

            // The loader covers only the key-contact lookup. It is hidden before the popup opens.
            var isKeyContact = await IsKeyContact(teamMember.Id);

            HideLoader();

            if (teamMember.IsAdmin && isKeyContact)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    ToastService.Error(null, Translator[StringKeys.TeamMembersPage.CanNotDeleteTeamMember]));
            }
            else
            {
                var navigationParameters = new NavigationParameters
                {
                    {StringKeys.NavigationParameters.ConfirmationPopupDescription, Translator[StringKeys.TeamMembersPage.RemoveTeamMemberDescriptionLbl]},
                    {StringKeys.NavigationParameters.ConfirmationPopupTitle, Translator[StringKeys.TeamMembersPage.RemoveTeamMemberTitle]},
                    {StringKeys.NavigationParameters.ProceedButtonTitle, Translator[StringKeys.TeamMembersPage.RemoveTeamMemberProceedButton]},
                    {StringKeys.NavigationParameters.CancelButtonTitle, Translator[StringKeys.Common.CancelButtonTitle]},
                    {StringKeys.NavigationParameters.ConfirmationPopupNotificationMessage, Translator[StringKeys.TeamMembersPage.TeamMemberRemovedMessage]}
                };

                var proceed = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(navigationParameters);

                if (proceed)
                {
                    // Maps an error status to a page-specific message for ProcessRequest to show
                    // when the delete fails.
                    var responseStatusMessage = new Dictionary<ResponseStatus, string>
                        {{ResponseStatus.Error, Translator[StringKeys.TeamMembersPage.CanNotDeleteTeamMemberMessage]}};

                    ShowLoader(true);

                    var response = await ProcessRequest(async () => await _contactRemoteService.DeleteContact(teamMember.Id), responseStatusMessage);
                    
                    if (response.IsSuccessful)
                    {
                        AnalyticsService.DeleteTeamMemberTelemetry(StringKeys.Sort.SortLastName,
                            teamMember.IsAdmin ? StringKeys.Contact.Admin : StringKeys.Contact.User, StringKeys.Page.TeamMember );
                        
                        Items.Remove(teamMember);
                        ToastService.Success(null, Translator[StringKeys.TeamMembersPage.ContactDeletedMessage]
                            .Interpolate(
                                new Dictionary<string, string>
                                {
                                    {StringKeys.FullName, teamMember.PersonalName.ToString(PersonalNameFormat.FirstAndLastName, Translator.CurrentCultureInfo)}
                                }));
                    }

                    HideLoader();
                }
            }
        }

        /// <summary>
        /// Hands the current preferences to the popup. A true result shows a toast and reloads the
        /// preferences, which refreshes CanViewAllTeamMembers and the description.
        /// </summary>
        private async Task OpenAccountPreferences()
        {
            var navigationParameters = new NavigationParameters
            {
                {StringKeys.NavigationParameters.AccountSetting, _accountPreferences}
            };

            var result = await PopupService.ShowPopupWithResult<TeamAccountPreferencesPopupPageViewModel, bool>(navigationParameters);

            if (result is true)
            {
                ToastService.Success(null, Translator[StringKeys.TeamMembersPage.SettingsUpdateSuccessMessage]);
                await GetAccountPreferences();
            }
        }

        /// <summary>
        /// On success, stores the preference and compares its string Value with the numeric value
        /// of AllTeamMembers converted to a string. On failure, it falls back on a permission check
        /// and keeps any earlier _accountPreferences. The description change is raised in both
        /// cases.
        /// </summary>
        private async Task<ResponseData> GetAccountPreferences(CancellationToken cancellationToken = default)
        {
            var accountPreferenceResult = await _preferencesRemoteService.GetAccountPreferences(PreferenceSettingType.CanViewAllTeamMembers, cancellationToken);

            if (accountPreferenceResult.IsSuccessful && accountPreferenceResult.Data is not null)
            {
                _accountPreferences = accountPreferenceResult.Data;
                CanViewAllTeamMembers = _accountPreferences.Value == ((byte) TeamMembersPageAccountPermission.AllTeamMembers).ToString();
            }
            else
            {
                CanViewAllTeamMembers = UserContext.HasAnyPermission(StringKeys.Permissions.CanViewCentreTeamMembers);
            }
            
            OnPropertyChanged(nameof(AccountPreferencesDescription));

            return accountPreferenceResult;
        }

        /// <summary>
        /// Downloads every matching row in the chosen format, using the same search, sort and
        /// filters as the list. The loading scope wraps only the request and ends before the file
        /// is saved. A failed or empty result saves nothing, and no message is shown here.
        /// </summary>
        private async Task GenerateDocument(ReportFormatType reportFormatType)
        {
            ResponseData<FileData> docResult;

            using (Loading(false))
            {
                var request = FacetRequest();

                docResult = await _contactRemoteService.DownloadContactsDocument(reportFormatType, request);
            }

            if (docResult.IsSuccessful && docResult.Data != null)
            {
                await _downloadsManager.SaveFile(docResult.Data);
            }
        }

        /// <summary>
        /// setTotals is true for first-page loads and false for load-more, so appending a page
        /// keeps the totals and initial facets from page 1. The signed-in user's row is flagged as
        /// personal before menus are built, because SetContextMenu reads that flag. A null Data
        /// still returns an empty list.
        /// </summary>
        private async Task<IEnumerable<TeamMemberModel>> GetTeamMembers(bool setTotals = true, CancellationToken cancellationToken = default)
        {
            var responseData = await _contactRemoteService.GetContacts(PageRequest(), cancellationToken);

            var teamMemberModels = new List<TeamMemberModel>();

            if (responseData.Data != null)
            {
                teamMemberModels = responseData.Data.Results.ToList();

                _pageNumber = responseData.Data.Page;

                if (setTotals)
                {
                    _totalPages = responseData.Data.TotalPages;
                    _pageSize = responseData.Data.PageSize;
                    _totalCounts = responseData.Data.TotalCount;

                    if (responseData.Data.Facets != null)
                    {
                        // Facets are replaced only when the response carries them. Otherwise the
                        // previous facets stay.
                        _initialFacetState = responseData.Data.Facets;
                    }
                }
            }

            if (UserContext.ContactId != null)
            {
                var account = teamMemberModels.FirstOrDefault(t => t.Id.Equals(UserContext.ContactId));

                if (account != null)
                {
                    account.IsPersonalAccount = true;
                    // The personal row shows the user's company name as its details.
                    account.MemberDetails = UserContext.CompanyName;
                }
            }

            SetContextMenu(teamMemberModels);
                        
            return teamMemberModels;
        }

        /// <summary>
        /// Every row gets a change-support-level item that opens the detail page. A delete item is
        /// added only for rows that are not the user's own and only when the user may delete users
        /// and admins. Menus are rebuilt for each fetched page.
        /// </summary>
        private void SetContextMenu(IEnumerable<TeamMemberModel> teamMemberModels)
        {
            foreach (var teamMember in teamMemberModels)
            {
                teamMember.MenuItems = new List<ActionMenuItem>
                {
                    new()
                    {
                        // Menu commands are synchronous, so the async method is started and not
                        // awaited.
                        Command = item => SelectTeamMember(item as TeamMemberModel).FireAndForgetSafeAsync(null),
                        Title = Translator[StringKeys.TeamMembersPage.ChangeSupportLevel]
                    }
                };
                
                if (!teamMember.IsPersonalAccount && UserContext.HasPermission(StringKeys.Permissions.CanDeleteUserAndAdmin))
                {
                    teamMember.MenuItems.Add(new ActionMenuItem
                    {
                        Command = item => RemoveTeamMember(item as TeamMemberModel).FireAndForgetSafeAsync(null),
                        Title = Translator[StringKeys.TeamMembersPage.DeleteTeamMember]
                    });
                }
            }
        }
        #endregion
    }
}
