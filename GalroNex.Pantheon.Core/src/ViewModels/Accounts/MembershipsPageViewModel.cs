/*
 * Shows a paged, filterable and sortable list of the account's memberships, and handles navigation
 * to a membership's details or, without module permission, to the account tab. Each load goes
 * through LoadData, which runs three remote requests together: filter options, account contacts
 * and one page of memberships built from FilterState, SortModel and the continuation token. The
 * first successful options and contacts responses feed the shared filter manager, which then
 * supplies the filter folders built by ResetFilter. ReloadData starts paging over and replaces
 * Items, while ExecuteLoadMoreCommand appends the next page. _filterOptionsLoaded,
 * _continuationToken and InitialLoadComplete are the state these paths share.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Membership;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;

using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Contacts;

using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.QuickAccess;

using GalroNex.Pantheon.Core.ViewModels.Accounts.MembershipsFilter;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Membership Page View Model
    /// </summary>
    public sealed class MembershipsPageViewModel : BaseListViewModel<MembershipModel>
    {
        #region private fields

        private readonly IMembershipRemoteService _membershipRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly MembershipDataHelper _membershipDataHelper;
        /// <summary>
        /// The filter manager is bound to this view model in the constructor and released in
        /// Destroy; its option lists stay empty until LoadFilterOptions has run.
        /// </summary>
        private readonly IMembershipsFilterManager _membershipsFilterManager;

        /// <summary>
        /// Sent as PageSize on every membership request, so each load or load-more returns at most
        /// 10 items.
        /// </summary>
        private readonly int _pageSize = 10;

        /// <summary>
        /// Backs InitialLoadComplete, which drives the full-screen progress indicator.
        /// </summary>
        private bool _initialLoadComplete;
        /// <summary>
        /// Set only once options and contacts have both loaded, so the filter lists are built once;
        /// a pull-to-refresh clears it to rebuild them.
        /// </summary>
        private bool _filterOptionsLoaded;

        /// <summary>
        /// Set to true only by ExecuteApplyFilterCommand, and it changes which empty-list message
        /// NoResultsText picks.
        /// </summary>
        private bool _filterApplied;

        private MembershipsFilterState _filterState;
        /// <summary>
        /// Kept from the first memberships response that carries facets (via ??=), then reused each
        /// time filter options are built.
        /// </summary>
        private MembershipsFacets _membershipsFacets;
        /// <summary>
        /// Null asks for the first page. LoadData stores the token returned with each page, and
        /// ReloadData clears it.
        /// </summary>
        private string _continuationToken = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _noAccessButtonCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<MembershipModel> _selectMembershipCommand;

        #endregion private fields

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MembershipsPageViewModel" /> class
        /// </summary>
        public MembershipsPageViewModel(
            IBaseService baseService,
            IMembershipRemoteService membershipRemoteService,
            IContactRemoteService contactRemoteService,
            IMembershipsFilterManager membershipsFilterManager,
            IFlowDirectionHelper flowDirectionHelper)
            : base(baseService)
        {
            _membershipRemoteService = membershipRemoteService;
            _contactRemoteService = contactRemoteService;
            _membershipDataHelper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);
            _membershipsFilterManager = membershipsFilterManager;
            // Init runs before FilterState is set, so the manager is bound before any other state
            // exists.
            _membershipsFilterManager.Init(this);

            // The default state holds the signed-in contact as UserContextContact; ResetFilter and
            // the apply fallback build the same shape.
            FilterState = new MembershipsFilterState
            {
                UserContextContact = new ContactFilter()
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            };
            // With no permission, navigation, reload and load-more all return without calling the
            // remote services.
            NoAccess = !UserContext.HasPermission(DalvivanPermissions.AccessMembershipModule);

            HasBottomNavigationBar = true;

            _selectMembershipCommand = new CustomAsyncCommand<MembershipModel>(SelectMembershipExecute);
            _noAccessButtonCommand = new CustomAsyncCommand(NoAccessButtonCommandExecute);

            // Must run in the constructor because BuildFilter reads SortModel.SortCriteria.Value
            // on every request.
            SetupSortModels();
        }

        #endregion constructor

        #region public properties

        public IAsyncCommand NoAccessButtonCommand => _noAccessButtonCommand;
        public IAsyncCommand<MembershipModel> SelectMembershipCommand => _selectMembershipCommand;

        /// <summary>
        /// Example: two filters applied after the user pressed apply gives the no-search-results
        /// text; with no filters, or before any apply, it gives the no-memberships text.
        /// </summary>
        public string NoResultsText => FiltersCount > 0 && _filterApplied ? Translator[Labels.NoSearchResults] : Translator[Labels.NoMemberships];

        /// <summary>
        /// Always false during pull-to-refresh, so only the refresh spinner shows; otherwise true
        /// until the current load completes.
        /// </summary>
        public bool ShowFullScreenProgress => IsRefreshing ? !IsRefreshing : !InitialLoadComplete;

        /// <summary>
        /// Also false while refreshing; otherwise it follows IsBusy.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set
            {
                _ = SetProperty(ref _initialLoadComplete, value);
                // ShowFullScreenProgress depends on this value, so its binding is raised on every
                // set.
                OnPropertyChanged(Properties.ShowFullScreenProgress);
            }
        }

        public MembershipsFilterState FilterState
        {
            get => _filterState;
            set
            {
                _ = SetProperty(ref _filterState, value);
                OnPropertyChanged(Properties.FilterState);
            }
        }

        /// <summary>
        /// Counts active filters in the current state; it drives NoResultsText.
        /// </summary>
        public int FiltersCount => FilterState.FiltersApplied;

        public bool IsNoAccessButtonVisible => true;

        public string NoAccessButtonText
        {
            get
            {
                return Translator.Translate(Labels.SignIn, letterCase: LetterCase.CamelCase);
            }
        }

        #endregion public properties

        #region public methods

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The loader shown here is hidden in OnNavigatedToAsync, on both its early-return and
            // its normal path.
            ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Coming back from a details page keeps the list already loaded instead of reloading
            // it.
            if (NoAccess || navigationParameters.NavigationMode == NavigationMode.Back)
            {
                HideLoader();
                return;
            }

            if (navigationParameters.TryGetValue(NavigationParameter.ContactId, out string contactId))
            {
                // A contact id passed by the caller is added to the contacts filter before the
                // first load, so the list opens narrowed to that contact.
                if (!(contactId.IsNullOrEmpty()))
                {
                    FilterState.Contacts.Add(new ContactFilter() { ContactId = contactId });
                    OnPropertyChanged(nameof(FilterState));
                }
            }

            await ReloadData(cancellationToken);
            HideLoader();
        }

        /// <inheritdoc />
        public override async Task ExecuteRefreshCommand()
        {
            // Guards against overlapping refreshes while one is still awaiting ReloadData.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;
                OnPropertyChanged(nameof(ShowLoadingIcon));
                // Clearing this makes LoadData rebuild the filter options from fresh data.
                _filterOptionsLoaded = false;
                await ReloadData();
            }
            finally
            {
                // In the finally block so the refresh flags reset even when ReloadData throws.
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
                OnPropertyChanged(nameof(ShowLoadingIcon));
            }
        }

        /// <inheritdoc />
        public override async Task ExecuteLoadMoreCommand()
        {
            // No reset of _continuationToken here, so LoadData asks for the page after the last
            // one loaded.
            if (CanLoadMore
                && !IsBusy
                && !NoAccess)
            {
                var membershipsResponse = await LoadData();
                if (membershipsResponse != null)
                {
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        // Appended on the main thread because Items is bound to the UI.
                        Items.AddRange(membershipsResponse, NotifyCollectionChangedAction.Add);
                        InitialLoadComplete = true;
                    });
                }
            }
        }

        /// <inheritdoc />
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState the state is rebuilt with only the signed-in contact; otherwise the
            // current FilterState seeds the folders.
            var defaultState = clearState
                ? new MembershipsFilterState
                {
                    UserContextContact = new ContactFilter()
                    {
                        ContactId = UserContext.ContactId,
                        PersonalName = UserContext.PersonalName
                    }
                }
                : FilterState;
            // Folder options come from the filter manager, so they are empty until
            // LoadFilterOptions has run in LoadData. Passing ResetFilter itself lets the filter UI
            // rebuild this configuration.
            var filterConfig = new FilterConfigBuilder(defaultState)
                .WithFolder(MembershipFilterFolders.ShowMyMembershipsOption(Translator.Translate(Labels.ShowMyMembershipsOnly), defaultState.ShowMyMembershipsOnly))
                .WithFolder(MembershipFilterFolders.Type(Translator.Translate(Labels.MembershipTypes), _membershipsFilterManager.TypeFilterOptions()))
                .WithFolder(MembershipFilterFolders.Plan(Translator.Translate(Labels.MembershipPlans), _membershipsFilterManager.PlanFilterOptions()))
                .WithFolder(MembershipFilterFolders.Brand(Translator.Translate(Labels.MembershipBrands), _membershipsFilterManager.BrandFilterOptions()))
                .WithFolder(MembershipFilterFolders.Contact(Translator.Translate(Labels.MembershipContacts), _membershipsFilterManager.ContactFilterOptions()))
                .WithFolder(MembershipFilterFolders.Region(Translator.Translate(Labels.MembershipRegions), _membershipsFilterManager.RegionFilterOptions()))
                .WithReducer(MembershipFilterReducer.Reduce)
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .Build();
            return filterConfig;
        }

        /// <inheritdoc />
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            _filterApplied = true;

            // Any state that is not a MembershipsFilterState falls back to the default state with
            // the signed-in contact.
            FilterState = filterState as MembershipsFilterState ?? new MembershipsFilterState
            {
                UserContextContact = new ContactFilter()
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            };
            OnPropertyChanged(Properties.ShowFullScreenProgress);
            await ReloadData();
        }

        /// <inheritdoc />
        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            // Paging is reset before the IsBusy and NoAccess check, so a skipped reload still
            // clears the token and leaves InitialLoadComplete false.
            InitialLoadComplete = false;

            CanLoadMore = true;
            _continuationToken = null;

            if (IsBusy || NoAccess)
            {
                return;
            }

            var membershipsResponse = await LoadData(cancellationToken);
            if (membershipsResponse != null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    if (Items.Any() || membershipsResponse.Any()) // Reduce screen-flashing
                    {
                        // A null response (a failed request) skips this block, so the current
                        // Items stay.
                        Items.ReplaceRange(membershipsResponse);
                    }

                    InitialLoadComplete = true;
                });
            }
        }

        /// <summary>
        /// Returns null when the memberships request fails, and otherwise the configured page,
        /// which may be empty; CanLoadMore and _continuationToken are updated as side effects.
        /// </summary>
        private async Task<IEnumerable<MembershipModel>> LoadData(CancellationToken cancellationToken = default)
        {
            ResponseData<FilterMembershipOptions> filterMembershipsResult = null;
            ResponseData<IEnumerable<Contact>> accountContactsResult = null;
            ResponseData<MembershipsResponse> membershipsResult = null;

            // BuildFilter runs inside the lambda, so the request reads FilterState, SortModel and
            // _continuationToken as they are when it starts.
            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                //Filters memberships
                async () => filterMembershipsResult = await _membershipRemoteService.GetFilterAccountMembershipOptions(cancellationToken).ConfigureAwait(false),
                //Contact
                async () => accountContactsResult = await _contactRemoteService.GetAccountContacts(cancellationToken).ConfigureAwait(false),
                //Memberships
                async () => membershipsResult = await _membershipRemoteService.GetFilteredMemberships(BuildFilter(), cancellationToken).ConfigureAwait(false)
            }, ShowFullScreenProgress, true, false, null);

            OnPropertyChanged(Properties.ShowLoadingIcon);

            if (!_filterOptionsLoaded)
            {
                // Uses ??= so facets from a later response do not replace ones already stored.
                _membershipsFacets ??= membershipsResult.Data?.MembershipsFacets;
                // This step runs even when the memberships request failed; when the filter-options or
                // contacts request returns no data, the options are left to be built on a later load.
                if (filterMembershipsResult?.Data != null && accountContactsResult?.Data != null)
                {
                    _membershipsFilterManager.LoadFilterOptions(filterMembershipsResult.Data.MembershipBrands, filterMembershipsResult.Data.MembershipRegions, accountContactsResult.Data, _membershipsFacets);
                    _filterOptionsLoaded = true;
                }
            }

            if (!membershipsResult.IsSuccessful)
            {
                // Set here so the full-screen progress clears even though the caller skips the
                // main-thread update.
                InitialLoadComplete = true;
                return null;
            }

            // A missing memberships list becomes an empty list, so callers get an empty page
            // rather than null.
            var memberships = membershipsResult.Data?.Memberships != null ? membershipsResult.Data.Memberships.ToList() : new List<MembershipModel>();
            // Items are configured against the filtered contact options, so they need the filter
            // options loaded above.
            _membershipDataHelper.ConfigureItems(memberships, _membershipsFilterManager.ContactFilterOptionsFiltered);

            var continuationToken = membershipsResult.Data?.ContinuationToken;
            // A null token means the server has no more pages, which stops further load-more
            // calls.
            if (continuationToken == null)
            {
                CanLoadMore = false;
            }

            _continuationToken = continuationToken;
            return memberships;
        }

        #endregion public methods

        #region private methods

        private async Task SelectMembershipExecute(MembershipModel model)
        {
            if (model == null)
            {
                return;
            }

            // The details page receives only the membership Id and loads the rest itself.
            await NavigationService
                .NavigateAsync<MembershipDetailsPageViewModel>(new NavigationParameters
                {
                    { NavigationParameter.Id, model.Id }
                });
        }

        /// <summary>
        /// Moves the user to the quick access tab opened on its Account page.
        /// </summary>
        private async Task NoAccessButtonCommandExecute()
        {
            var navigationParameters = new NavigationParameters
            {
                { NavigationParameter.SelectedQuickAccessPage, QuickAccessPages.Account }
            };
            await NavigationService.SelectTab(navigationParameters, Pages.QuickAccessPage);
        }

        /// <summary>
        /// Builds ascending and descending sorts on the camel-cased MembershipId with a direction
        /// suffix from Labels, and selects the descending one by default.
        /// </summary>
        private void SetupSortModels()
        {
            var newestSortModel = new SortModel(
                new SortCriteria
                {
                    Title = Translator.Translate(Labels.Newest),
                    Value = $"{nameof(MembershipModel.MembershipId).ToCamelCase()}{Labels.Desc}"
                },
                SortDirection.Descending);

            SortModels = new List<SortModel>
            {
                new SortModel(
                    new SortCriteria
                    {
                        Title = Translator.Translate(Labels.Newest),
                        Value = $"{nameof(MembershipModel.MembershipId).ToCamelCase()}{Labels.Asc}"
                    },
                    SortDirection.Ascending),
                newestSortModel
            };

            SortModel = newestSortModel;
        }

        /// <summary>
        /// Each multi-select filter is sent as one string of ids joined by ";". Example: brands
        /// with Ids "a" and "b" give BrandId "a;b", and no brands give "". IsActive is always true,
        /// so only active memberships are requested.
        /// </summary>
        private MembershipRequest BuildFilter()
        {
            var membershipRequest = new MembershipRequest
            {
                ContinuationToken = _continuationToken,
                AccountId = UserContext.AccountId,
                PageSize = _pageSize,
                BrandId = string.Join(";", FilterState.Brands.Select(x => x.Id)),
                ClassificationId = string.Join(";", FilterState.Types.Select(x => x.Id)),
                ContactId = string.Join(";", FilterState.Contacts.Select(x => x.ContactId)),
                OrderBy = SortModel.SortCriteria.Value,
                RegionId = string.Join(";", FilterState.Regions.Select(x => x.Id)),
                ShowMyMembershipsOnly = FilterState.ShowMyMembershipsOnly,
                IsActive = true,
                EntitlementPerMonthIds = string.Join(";", FilterState.Plans.Select(x => x.Id == 99.ToString() ? "00000000-0000-0000-0000-000000000000" : $"{x.Id}#{x.EntitlementPerMonthType}")),
            };

            return membershipRequest;
        }

        public override void Destroy()
        {
            base.Destroy();
            // Releases the filter manager that was bound to this view model in the constructor.
            _membershipsFilterManager.Destroy();
        }

        #endregion private methods
    }
}
