/*
 * Shows a paged, filterable and sortable list of the account's memberships. Navigating to the page
 * (unless going back or lacking read permission) can seed a contact filter from the parameters and
 * then calls ReloadData. ReloadData resets paging and asks FetchData for the first page, while
 * ExecuteLoadMoreCommand asks FetchData for the next one. FetchData sends filter-option, contact
 * and membership requests through ProcessRequests and loads the filter options once until a
 * refresh clears _areFiltersLoaded. Paging rests on _nextContinuationToken, which FetchData stores
 * and CreateMembershipRequest sends back. Applying a filter replaces FilterState and reloads from
 * the first page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Accounts.MembershipsFilter;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.Sort;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.Models.Membership;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Enums;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Accounts.MembershipsFilter;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Membership;

namespace GalroNex.Pantheon.Core.Accounts
{
    public class MembershipsPageViewModel : BaseListViewModel<MembershipModel>
    {
        private readonly IMembershipRemoteService _membershipRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        /// <summary>
        /// Sent as PageSize on every membership request, so each fetch appends or replaces at most
        /// this many items.
        /// </summary>
        private readonly int _defaultPageSize = 10;
        private readonly MembershipDataHelper _membershipDataHelper;
        private readonly IMembershipsFilterManager _membershipsFilterManager;
        private bool _initialLoadComplete = false;
        /// <summary>
        /// Set once FetchData has handed filter options to the filter manager; only
        /// ExecuteRefreshCommand clears it, so later pages and filter changes do not load the
        /// options again.
        /// </summary>
        private bool _areFiltersLoaded;
        /// <summary>
        /// Set by ExecuteApplyFilterCommand; NoResultsText needs it to pick the "no results" text
        /// over the "no content" text.
        /// </summary>
        private bool _filterReceived;
        /// <summary>
        /// Null asks the service for the first page. FetchData overwrites it from each successful
        /// response, and ReloadData clears it before fetching.
        /// </summary>
        private string _nextContinuationToken = null;
        private MembershipsFilterState _filterState;
        /// <summary>
        /// Filled with ??= from the first membership response that loads filters, and never
        /// cleared, so refreshes pass the same facets to the filter manager.
        /// </summary>
        private MembershipsFacets _membershipsFacets;
        public MembershipsPageViewModel(IBaseService baseService,
            IMembershipRemoteService membershipRemoteService,
            IContactRemoteService contactRemoteService,
            IMembershipsFilterManager membershipsFilterManager,
            IFlowDirectionHelper flowDirectionHelper) : base(baseService)
        {
            _membershipRemoteService = membershipRemoteService;
            _contactRemoteService = contactRemoteService;
            _membershipDataHelper = new MembershipDataHelper(baseService.Translator, flowDirectionHelper);

            _membershipsFilterManager = membershipsFilterManager;
            // The filter manager is bound to this view model here, and Destroy releases it.
            _membershipsFilterManager.Init(this);
            // The default state records the signed-in user's contact as UserContextContact.
            // ResetFilter and ExecuteApplyFilterCommand rebuild the same default.
            FilterState = new MembershipsFilterState
            {
                UserContextContact = new ContactFilter
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            };
            // Permission is checked once at construction. Every fetch path then returns early when
            // it is missing.
            NoAccess = !UserContext.HasPermission(Permission.MembershipsRead);
            HasBottomNavigationBar = true;

            SelectMembershipCommand = new CustomAsyncCommand<MembershipModel>(OnSelectMembership);
            NoAccessButtonCommand = new CustomAsyncCommand(OnNoAccessButtonClicked);

            SetSortModel();
        }

        public IAsyncCommand NoAccessButtonCommand { get; }

        public IAsyncCommand<MembershipModel> SelectMembershipCommand { get; }

        /// <summary>
        /// The "no results" text needs both a non-zero filter count and a filter applied through
        /// the apply command. A contact filter seeded only from navigation parameters still shows
        /// the "no content" text.
        /// </summary>
        public string NoResultsText => FiltersCount > 0 && _filterReceived ? Translator[LangConstants.NoResultsMessage] : Translator[LangConstants.NoContentMessage];

        /// <summary>
        /// While refreshing this is always false (IsRefreshing ? !IsRefreshing yields false).
        /// Otherwise it stays true until InitialLoadComplete is set, so the pull-to-refresh
        /// indicator and the full-screen progress never show together.
        /// </summary>
        public bool ShowFullScreenProgress => IsRefreshing ? !IsRefreshing : !InitialLoadComplete;
        
        /// <summary>
        /// Same pattern: false during a refresh, otherwise it follows IsBusy.
        /// </summary>
        public bool ShowLoadingIcon => IsRefreshing ? !IsRefreshing : IsBusy;

        public bool InitialLoadComplete
        {
            get => _initialLoadComplete;
            set
            {
                SetProperty(ref _initialLoadComplete, value);
                // ShowFullScreenProgress is derived from this value and is not notified on its
                // own.
                OnPropertyChanged(nameof(ShowFullScreenProgress));
            }
        }

        public MembershipsFilterState FilterState
        {
            get => _filterState;
            set
            {
                SetProperty(ref _filterState, value);
                // FiltersCount reads FilterState.FiltersApplied, so replacing the state has to
                // raise it too.
                OnPropertyChanged(nameof(FiltersCount));
            }
        }
        
        public int FiltersCount => FilterState.FiltersApplied;

        public bool IsNoAccessButtonVisible => true;

        public string NoAccessButtonText => Translator.Translate(LangConstants.ErrorProceed).ToUpper();

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // Shows the loader before base initialisation. OnNavigatedToAsync hides it on both of
            // its exit paths.
            ShowLoader(false);
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            // Going back keeps the current items, filters and paging, and nothing is fetched.
            if (NoAccess || navigationParameters.NavigationMode == NavigationMode.Back)
            {
                HideLoader();
                return;
            }

            // A contact id passed in the parameters is added to the current contact filters with
            // only ContactId set. FiltersCount is then raised by hand because FilterState itself
            // is not replaced.
            if (navigationParameters.TryGetValue(ParameterKeys.ContactId, out string initialFilter) && !initialFilter.IsNullOrEmpty())
            {
                FilterState.Contacts.Add(new ContactFilter
                {
                    ContactId = initialFilter
                });
                OnPropertyChanged(nameof(FiltersCount));
            }

            await ReloadData(cancellationToken);
            HideLoader();
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Stops overlapping refreshes. The finally block clears the flag even when ReloadData
            // throws.
            if (IsRefreshDataInProcess)
            {
                return;
            }
            try
            {
                IsRefreshDataInProcess = true;

                OnPropertyChanged(nameof(ShowFullScreenProgress));
                // Makes the next FetchData load the brand, region and contact filter options
                // again.
                _areFiltersLoaded = false;
                await ReloadData();
            }
            finally
            {
                // Also clears IsRefreshing, so the pull-to-refresh state ends before
                // ShowFullScreenProgress is raised.
                IsRefreshDataInProcess = IsRefreshing = false;
                OnPropertyChanged(nameof(ShowFullScreenProgress));
            }
        }

        public override async Task ExecuteLoadMoreCommand()
        {
            IEnumerable<MembershipModel> membershipModels = null;
            // Skipped when the last page has been reached, a request is running or access is
            // missing. In those cases membershipModels stays null and nothing is appended, which
            // also happens when FetchData returns null after a failed request.
            if (CanLoadMore && !IsBusy && !NoAccess)
            {
                membershipModels = await FetchData();
            }

            if (membershipModels != null)
            {
                // needed as push items via the ObservableList
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // The collection is changed on the main thread because the UI observes it.
                    Items.AddRange(membershipModels);
                    InitialLoadComplete = true;
                });
            }
        }

        /// <summary>
        /// With clearState the state is replaced by a fresh default that keeps only the user's own
        /// contact; otherwise the current selections are reused. The config offers six filter
        /// folders whose options come from the filter manager, so they are empty until FetchData
        /// has loaded them. It passes ResetFilter itself as the reset callback.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            FilterState = clearState ? new MembershipsFilterState()
            {
                UserContextContact = new ContactFilter
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            } : FilterState;
            
            MembershipsFilterState filterState = FilterState;
            FilterConfig filterConfig = new FilterConfigBuilder(filterState)
                .WithFolder(MembershipFilterFolders.ShowMyMembershipsOption(Translator.Translate(LangConstants.ShowMyMemberships), filterState.ShowMyMembershipsOnly))
                .WithFolder(MembershipFilterFolders.Type(Translator.Translate(LangConstants.Types), _membershipsFilterManager.TypeFilterOptions()))
                .WithFolder(MembershipFilterFolders.Plan(Translator.Translate(LangConstants.Plans), _membershipsFilterManager.PlanFilterOptions()))
                .WithFolder(MembershipFilterFolders.Brand(Translator.Translate(LangConstants.Brands), _membershipsFilterManager.BrandFilterOptions()))
                .WithFolder(MembershipFilterFolders.Contact(Translator.Translate(LangConstants.Contacts), _membershipsFilterManager.ContactFilterOptions()))
                .WithFolder(MembershipFilterFolders.Region(Translator.Translate(LangConstants.Regions), _membershipsFilterManager.RegionFilterOptions()))
                .WithReducer(MembershipFilterReducer.Reduce)
                .WithApplyCommand(ApplyFilterCommand)
                .WithResetFilter(ResetFilter)
                .Build();

            return filterConfig;
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            _filterReceived = true;
            // A null state or one of another type falls back to the default state instead of
            // leaving FilterState unusable.
            FilterState = (filterState as MembershipsFilterState) ?? new MembershipsFilterState
            {
                UserContextContact = new ContactFilter
                {
                    ContactId = UserContext.ContactId,
                    PersonalName = UserContext.PersonalName
                }
            };
            OnPropertyChanged(nameof(ShowFullScreenProgress));

            await ReloadData();
        }

        protected override async Task ReloadData(CancellationToken cancellationToken = default)
        {
            // Paging is reset before the busy/no-access check. The next load-more after an early
            // return therefore starts again from the first page.
            InitialLoadComplete = false;

            CanLoadMore = true;
            _nextContinuationToken = null;

            if (IsBusy || NoAccess)
            {
                return;
            }
            // _nextContinuationToken was just cleared, so this requests the first page.
            var fetchedData = await FetchData(cancellationToken);
            if (fetchedData != null)
            {
                // needed as push items via the ObservableList
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // When both the current list and the new page are empty, the collection is
                    // left untouched. Otherwise the whole list is replaced, including with an
                    // empty page.
                    if (Items.Any() || fetchedData.Any())
                    {
                        Items.ReplaceRange(fetchedData);
                    }
                    InitialLoadComplete = true;
                });
            }
        }

        /// <summary>
        /// Offers two sort options, both titled with the member-location label: the camel-cased
        /// Location name plus ".country" in ascending order, and plus ".name" in descending order.
        /// The name option is selected by default, and its Value becomes OrderBy in the request.
        /// </summary>
        private void SetSortModel()
        {
            SortModel memberLocationSortCriteria = new SortModel(new SortCriteria
            {
                Title = Translator.Translate(LangConstants.FilterHeaderMemberLocationLabel),
                Value = nameof(MembershipModel.Location).ToCamelCase() + ".name"
            }, SortDirection.Descending);

            SortModels = new List<SortModel>
            {
                new SortModel(new SortCriteria
                {
                    Title = Translator.Translate(LangConstants.FilterHeaderMemberLocationLabel),
                    Value = nameof(MembershipModel.Location).ToCamelCase() + ".country"
                }, SortDirection.Ascending),
                memberLocationSortCriteria
                
            };
            SortModel = memberLocationSortCriteria;
        }

        private async Task<IEnumerable<MembershipModel>> FetchData(CancellationToken cancellationToken = default)
        {
            ResponseData<FilterMembershipOptions> filterResponse = null;
            ResponseData<IEnumerable<Contact>> contactsResponse = null;
            ResponseData<MembershipsResponse> membershipResponse = null;

            // The three local functions store their responses in the outer variables so each one
            // can be read after ProcessRequests returns.
            async Task<ResponseData> GetFilterOptions()
            {
                filterResponse = await _membershipRemoteService.GetFilterAccountMembershipOptions(cancellationToken).ConfigureAwait(false);
                return filterResponse;
            }

            async Task<ResponseData> GetContacts()
            {
                contactsResponse = await _contactRemoteService.GetAccountContacts(cancellationToken).ConfigureAwait(false);
                return contactsResponse;
            }
            
            async Task<ResponseData> GetMemberships()
            {
                membershipResponse = await _membershipRemoteService.GetFilteredMemberships(CreateMembershipRequest(), cancellationToken).ConfigureAwait(false);
                return membershipResponse;
            }

            await ProcessRequests(null, new Func<Task<ResponseData>>[] { GetFilterOptions, GetContacts,
                GetMemberships }, ShowFullScreenProgress, true, false);

            OnPropertyChanged(nameof(ShowFullScreenProgress));
            // Filter options load only when they are not yet loaded and both the filter-option and
            // contact responses carry data. If either failed, the next fetch tries again.
            if (!_areFiltersLoaded && filterResponse?.Data != null && contactsResponse?.Data != null)
            {
                _membershipsFacets ??= membershipResponse.Data?.MembershipsFacets;
                _membershipsFilterManager.LoadFilterOptions(filterResponse.Data.MembershipBrands, filterResponse.Data.MembershipRegions, contactsResponse.Data, _membershipsFacets);
                _areFiltersLoaded = true;
            }

            // On failure, InitialLoadComplete is set so the full-screen progress ends. Null tells
            // both callers to leave Items unchanged.
            if (!membershipResponse.IsSuccessful)
            {
                InitialLoadComplete = true;
                return null;
            }
            
            // A successful response without a memberships list is treated as an empty page.
            List<MembershipModel> membershipData = membershipResponse.Data?.Memberships != null
                ? membershipResponse.Data.Memberships.ToList()
                : new List<MembershipModel>();
            // Items are configured against the filtered contact options that the filter manager
            // holds at this point.
            _membershipDataHelper.ConfigureItems(membershipData, _membershipsFilterManager.ContactFilterOptionsFiltered);

            var memberships = membershipData;

            string continuationToken = membershipResponse.Data?.ContinuationToken;
            // A missing token marks the last page, so ExecuteLoadMoreCommand stops fetching.
            if (continuationToken == null)
            {
                CanLoadMore = false;
            }

            _nextContinuationToken = continuationToken;

            return memberships;
        }

        /// <summary>
        /// Multi-value filters are sent as comma-joined ids, for example brands "a" and "b" become
        /// "a,b"; an empty selection becomes "". A plan with Id "99" is sent as "99"; any other
        /// plan is sent as its Id and EntitlementPerMonthType joined by "_", for example "3_X".
        /// Only active memberships are requested.
        /// </summary>
        private MembershipRequest CreateMembershipRequest()
        {
            return new MembershipRequest
            {
                ContinuationToken = _nextContinuationToken,
                AccountId = UserContext.AccountId,
                PageSize = _defaultPageSize,
                BrandId = string.Join(",",
                    FilterState.Brands.Select(b => b.Id)),
                ClassificationId = string.Join(",",
                    FilterState.Types.Select(t => t.Id)),
                ContactId = string.Join(",",
                    FilterState.Contacts.Select(o => o.ContactId)),
                OrderBy = SortModel.SortCriteria.Value,
                RegionId = string.Join(",",
                    FilterState.Regions.Select(c => c.Id)),
                ShowMyMembershipsOnly = FilterState.ShowMyMembershipsOnly,
                IsActive = true, // Only show active memberships
                EntitlementPerMonthIds = string.Join(",",
                    FilterState.Plans.Select(s => 
                        s.Id == 99.ToString() ? "99" : $@"{s.Id}_{s.EntitlementPerMonthType}"))
            };
        }

        private async Task OnSelectMembership(MembershipModel membership)
        {
            // A null selection is ignored and nothing is navigated.
            if (membership == null)
            {
                await Task.CompletedTask;
                return;
            }

            NavigationParameters parameters = new NavigationParameters
            {
                {
                    ParameterKeys.MembershipId, membership.Id
                }
            };

            await NavigationService.NavigateAsync<MembershipDetailsPageViewModel>(parameters);
        }

        private async Task OnNoAccessButtonClicked()
        {
            // ShouldInitializeRefresh is passed as 1 when switching to the account tab.
            NavigationParameters navParams = new NavigationParameters
            {
                {
                    ParameterKeys.ShouldInitializeRefresh, 1
                }
            };
            await NavigationService.SelectTab(navParams, Routes.AccountRoute);
        }

        public override void Destroy()
        {
            base.Destroy();
            // Releases the filter manager after the base cleanup, matching the Init call in the
            // constructor.
            _membershipsFilterManager.Destroy();
        }
    }
}
