/*
 * Shows a paged list of centre availability for one search request and lets the user filter it,
 * view it on a map, favourite a centre or pick one to book. On first navigation it loads the
 * user's favourite centre ids, the first results page and the centre feature list in a single
 * ProcessRequests batch. It maps each availability to a CentreItemModel, and after each successful
 * load it calls LoadMoreResultsInBackground; LoadTemporaryResultsAsync fetches the next page into
 * holding lists, and the show-more command appends those lists. Applying filters or choosing a new
 * location clears the continuation token and reloads from the first page. Choosing a centre can
 * run a chain of discount popups, which share three nullable flags, before control passes to the
 * booking coordinator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using GalroNex.Pantheon.Core.ViewModels.Search.Filters;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.Models.Workspace;
using SortDirection = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortDirection;
using SortCriteria = GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortCriteria;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Implements IResumable through Resume and SaveState. These persist only the request, the
    /// booking item and the contact languages, so discount and filter state start fresh after a
    /// restore.
    /// </summary>
    public sealed class InventorySearchResultsPageViewModel : BaseSearchResultsPageViewModel, IResumable
    {
        private readonly ICentreRemoteService _centreRemoteService;
        private readonly IMakeBookingCoordinator _makeBookingCoordinator;
        private readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;
        private readonly IWorkspacesDiscountsRemoteService _workspacesDiscountsRemoteService;
        private readonly IAuthService _authService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly IFavouriteCentresService _favouriteCentresService;
        /// <summary>
        /// Backs IsCollectionViewScrollingEnabled. It starts true, is set to false when a first
        /// page comes back empty, and is set to true again whenever more items are appended.
        /// </summary>
        private bool _isLastPageLoaded = true;
        /// <summary>
        /// A null value means the next GetCentresAvailability call starts from the first page.
        /// After a response it holds the server's token for the following page, and a null token
        /// after a response hides the show-more button.
        /// </summary>
        private string _continuationToken = null;
        /// <summary>
        /// Stays false while LoadTemporaryResultsAsync is fetching and becomes true when the
        /// holding lists are filled. LoadMoreItems polls this flag every 200 ms before it appends
        /// anything.
        /// </summary>
        private bool _isLoaded;
        private BookingItemModel _bookingItemModel;
        private FeaturesFilterState _currentFilters;
        private StartingPointDetails _startingPointDetails;
        private List<ContactLanguage> _selectedContactLanguages;
        /// <summary>
        /// Used during mapping to mark items as favourite, and passed to the favourite service when
        /// toggling. It stays empty unless LoadUserFavouriteCentreIdsAsync runs its request.
        /// </summary>
        private List<int> _favouriteCentreIds;
        /// <summary>
        /// Discounts for one centre, product type and weekday, loaded when a centre is selected. It
        /// is replaced only on a successful response with data, so a failed call leaves the earlier
        /// contents in place.
        /// </summary>
        private List<TimeSlotDiscount> _locationTimeSlotDiscounts = new List<TimeSlotDiscount>();
        /// <summary>
        /// Holds the prefetched page until LoadMoreItems appends it. Both holding lists are then
        /// cleared.
        /// </summary>
        private List<CentreAvailability> _showMoreCentreAvailabilitiesItems;
        private List<CentreItemModel> _showMoreItems;
        private ObservableRangeCollection<CentreAvailability> _centreAvailabilityCollection;
        /// <summary>
        /// The discount passed in at initialisation. When it is non-null and the product is not
        /// Membership, selecting a centre runs the discount popup chain.
        /// </summary>
        private TimeSlotDiscount _selectedDiscount;
        /// <summary>
        /// Starts equal to _selectedDiscount. It is replaced by the location's discount when the
        /// user accepts that slot in ShowDiscountPopup, and its times appear in the time-slice
        /// popup.
        /// </summary>
        private TimeSlotDiscount _discountToApply;
        /// <summary>
        /// Set from the selected availability in OnAvailabilitySelectedExecuted. It is overwritten
        /// with the full centre record by ResolveCentreTimezoneAsync when that lookup succeeds.
        /// </summary>
        private Centre _centre;
        /// <summary>
        /// These three flags are reset to null at the start of each discount chain by
        /// ShowSelectedDiscountError. Each later step returns early when an earlier one has set a
        /// flag. A confirmed result ends the selection without navigating, and a declined result
        /// navigates back.
        /// </summary>
        private bool? _hasConfirmedSelectedDiscount;
        private bool? _hasDeclinedSelectedDiscount;
        private bool? _hasReachedConfirmationStep;

        public InventorySearchResultsPageViewModel(IBaseService baseService,
            ICentreRemoteService centreRemoteService,
            IMakeBookingCoordinator makeBookingCoordinator,
            IFavouriteCentresRemoteService favouriteCentresRemoteService,
            IAuthService authService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            IFavouriteCentresService favouriteCentresService,
            IWorkspacesDiscountsRemoteService workspacesDiscountsRemoteService) : base(baseService)
        {
            _centreRemoteService = centreRemoteService;
            _makeBookingCoordinator = makeBookingCoordinator;
            _favouriteCentresRemoteService = favouriteCentresRemoteService;
            _authService = authService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
            _favouriteCentresService = favouriteCentresService;

            // The collections are created up front so the bindings and MapCentreToCentreItem never
            // see null before the first load completes.
            SearchLoaderHelper = new SearchLoaderHelper();
            CentreAvailabilities = new ObservableRangeCollection<CentreAvailability>();
            _favouriteCentreIds = new List<int>();
            HasBottomNavigationBar = true;
            AvailableFeatures = new List<CentreFeatureFilterOptions>();
            FilterState = new FeaturesFilterState();

            // Must run before the commands are created only in the sense that SortModels and
            // SortModel are set in the constructor; it adds a single "recommended" sort option.
            LoadDefaultSortKeys();

            ShowOnMapCommand = new CustomAsyncCommand(OnShowOnMapCommandExecuted);
            ShowMoreCommand = new CustomAsyncCommand(LoadMoreItems);
            // CanSelectAvailability decides per item whether tapping it is allowed at all.
            AvailabilitySelectedCommand = new CustomAsyncCommand<CentreItemModel>(OnAvailabilitySelectedExecuted,
                CanSelectAvailability);
            ViewCentreDetailsCommand = new CustomAsyncCommand<CentreItemModel>(OnViewCentreDetailsExecuted);
            ChangeFavoriteStatusCommand = new CustomAsyncCommand<CentreItemModel>(OnFavouriteStatusChanged);
            DistanceSelectedCommand = new CustomAsyncCommand<CentreLocation>(OnDistanceSelectedCommand);
            _workspacesDiscountsRemoteService = workspacesDiscountsRemoteService;
        }

        public IAsyncCommand ShowOnMapCommand { get; }
        public IAsyncCommand ShowMoreCommand { get; }
        public IAsyncCommand<CentreItemModel> AvailabilitySelectedCommand { get; }
        public IAsyncCommand<CentreItemModel> ViewCentreDetailsCommand { get; }
        public CustomAsyncCommand<CentreLocation> DistanceSelectedCommand { get; }
        public IAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand { get; set; }
        public CentreAvailabilityRequest Request { get; set; }
        public List<CentreFeatureFilterOptions> AvailableFeatures { get; set; }
        public int HomeLocation { get; private set; }

        /// <summary>
        /// Uses the filtered no-results message as soon as one or more filters are applied;
        /// otherwise it uses the plain message.
        /// </summary>
        public string NoResultsText => FilterState.FiltersApplied > 0 ? Translator[StringConstants.NoFilteredResultsMessage] : Translator[StringConstants.NoResultsMessage];

        public FeaturesFilterState FilterState
        {
            get => _currentFilters;
            set
            {
                SetProperty(ref _currentFilters, value);
                // NoResultsText is computed from FilterState, so its change has to be raised here
                // whenever the filter state is replaced.
                OnPropertyChanged(nameof(NoResultsText));
            }
        }

        public ObservableRangeCollection<CentreAvailability> CentreAvailabilities
        {
            get => _centreAvailabilityCollection;
            set => SetProperty(ref _centreAvailabilityCollection, value);
        }

        /// <summary>
        /// The map button is visible only while the list has items.
        /// </summary>
        public bool IsShowOnMapVisible => HasItems;

        public List<ContactLanguage> SelectedContactLanguages => _selectedContactLanguages;

        /// <summary>
        /// Wraps _isLastPageLoaded, so setting this property also changes that field.
        /// </summary>
        public bool IsCollectionViewScrollingEnabled
        {
            get => _isLastPageLoaded;
            set => SetProperty(ref _isLastPageLoaded, value);
        }

        /// <summary>
        /// The banner stays hidden until a request arrives and is always hidden for virtual office
        /// searches.
        /// </summary>
        public bool ShouldShowDiscountsBanner => Request != null && Request.ProductTypeId != ProductType.VirtualOffice;

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // The city name is passed through Translator in sentence case; without a city, a
            // generic results title is used.
            if (navigationParameters.TryGetValue(StringConstants.CityName, out string cityName))
            {
                Title = Translator.Translate(cityName, null, LetterCase.Sentence);
            }
            else
            {
                Title = Translator.Translate(StringConstants.SearchResultsPageTitle, null, LetterCase.Sentence);
            }

            if (navigationParameters.TryGetValue(StringConstants.Request, out CentreAvailabilityRequest centreAvailabilityRequest))
            {
                Request = centreAvailabilityRequest;
                // Request is a plain auto-property with no notification, so the dependent banner
                // flag is raised by hand here.
                OnPropertyChanged(nameof(ShouldShowDiscountsBanner));
            }

            // A missing or null booking item leaves the previous value in place, and the contact
            // languages below follow the same rule.
            if (navigationParameters.TryGetValue(StringConstants.BookingItemModel, out BookingItemModel bookingItemModel) && bookingItemModel != null)
            {
                _bookingItemModel = bookingItemModel;
            }

            if (navigationParameters.TryGetValue(nameof(SelectedContactLanguages), out List<ContactLanguage> selectedContactLanguages) && selectedContactLanguages != null)
            {
                _selectedContactLanguages = selectedContactLanguages;
            }

            // An incoming discount sets both the selected discount and the discount to apply; any
            // later slot change affects only _discountToApply.
            if(navigationParameters.TryGetValue(StringConstants.LocationTimeSlotDiscount, out TimeSlotDiscount locationTimeSlotsDiscount))
            {
                _selectedDiscount = locationTimeSlotsDiscount;
                _discountToApply = _selectedDiscount;
            }

            // The base call comes last so that every field above is set before base initialisation
            // runs.
            await base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // On a return visit, the method only syncs favourite flags from the navigation
            // parameters and reloads nothing. Resume clears Initialized to force the full load in
            // the else branch.
            if (Initialized)
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                CheckAndUpdateCentreFavouritesState(navigationParameters);
            }
            else
            {
                ShowLoader(false);
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                // HomeLocation must be read before the results load, because MapCentreToCentreItem
                // compares each centre number against it.
                HomeLocation = UserContext.HomeLocation;

                // Favourite ids, the first results page and the feature list are requested in one
                // batch, and the loader is hidden only after the batch returns. This call passes
                // false as the last argument, while the filter and location reloads use the
                // default.
                await ProcessRequests(null, new Func<Task<ResponseData>>[]
                {
                    () => LoadUserFavouriteCentreIdsAsync(cancellationToken),
                    () => LoadSearchResultsAsync(cancellationToken),
                    () => LoadFeaturesAsync(cancellationToken)
                }, false);

                HideLoader();
            }
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // The base implementation runs first, then the incoming state replaces FilterState;
            // any state that is not a FeaturesFilterState becomes an empty one.
            await base.ExecuteApplyFilterCommand(filterState);
            FilterState = filterState as FeaturesFilterState ?? new FeaturesFilterState();

            // Selected feature ids are strings parsed with int.Parse, so {"3","7"} becomes [3,7],
            // and a non-numeric id throws FormatException. Clearing the token makes the reload
            // start from the first page.
            Request.FeatureIds = FilterState.SelectedFeatures.Select(int.Parse).ToList();
            _continuationToken = null;

            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                () => LoadUserFavouriteCentreIdsAsync(),
                () => LoadSearchResultsAsync()
            });
        }

        /// <summary>
        /// Builds one filter folder per available feature, marked selected when its id is in the
        /// filter state. With clearState set, nothing is marked; with no features loaded, the
        /// folder list is empty. The method passes itself as the config's ResetFilter delegate.
        /// </summary>
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            var filterState = clearState ? new FeaturesFilterState() : FilterState;
            var folders = new List<FilterFolder>();

            foreach (var feature in AvailableFeatures)
            {
                folders.Add(FeaturesFilterFolders.FromFeature(feature, filterState.SelectedFeatures.Contains(feature.Id)));
            }

            var filterConfig = new FilterConfig(filterState)
            {
                Folders = folders,
                Reducer = FeaturesFilterReducer.Reduce,
                ApplyFilterCommand = ApplyFilterCommand,
                ResetFilter = ResetFilter
            };

            return filterConfig;
        }

        /// <summary>
        /// Restores the same three values that SaveState writes, ignoring null entries. Setting
        /// Initialized to false makes the next OnNavigatedToAsync do a full load instead of only a
        /// favourites sync.
        /// </summary>
        public override Task Resume(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(StringConstants.Request, out CentreAvailabilityRequest centreAvailabilityRequest))
            {
                Request = centreAvailabilityRequest;
            }

            if (navigationParameters.TryGetValue(StringConstants.BookingItemModel, out BookingItemModel bookingItemModel) && bookingItemModel != null)
            {
                _bookingItemModel = bookingItemModel;
            }

            if (navigationParameters.TryGetValue(nameof(SelectedContactLanguages), out List<ContactLanguage> selectedContactLanguages) && selectedContactLanguages != null)
            {
                _selectedContactLanguages = selectedContactLanguages;
            }

            Initialized = false;

            return Task.CompletedTask;
        }

        public override NavigationSegment SaveState()
        {
            // Only these three parameters survive; the discount, filters and loaded pages are
            // rebuilt or lost after a restore.
            return new NavigationSegment
            {
                Model = typeof(InventorySearchResultsPageViewModel),
                NavigationParameters = new NavigationParameters
                {
                    { StringConstants.Request, Request },
                    { StringConstants.BookingItemModel, _bookingItemModel },
                    { nameof(SelectedContactLanguages), _selectedContactLanguages }
                }
            };
        }

        /// <summary>
        /// Fetches favourites only for an authenticated user with completed company setup and
        /// without read-only permission. Otherwise it returns null and leaves _favouriteCentreIds
        /// untouched. A failed response or null data resets the list to empty.
        /// </summary>
        private async Task<ResponseData> LoadUserFavouriteCentreIdsAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<int>> response = null;

            if (_authService.IsAuthenticated && UserContext.IsCompanySetupCompleted && !UserContext.HasPermission(StringConstants.ReadOnlyAccess))
            {
                response = await _favouriteCentresRemoteService.GetFavouriteCentreIds(cancellationToken);
                _favouriteCentreIds = response.IsSuccessful && response.Data != null ? response.Data.ToList() : new List<int>();
            }

            return response;
        }

        /// <summary>
        /// Deleted features are dropped and the rest become filter options. On failure,
        /// AvailableFeatures keeps its previous value, which is initially an empty list.
        /// </summary>
        private async Task<ResponseData> LoadFeaturesAsync(CancellationToken cancellationToken = default)
        {
            var response = await _centreRemoteService.GetCentreFeatures(cancellationToken);

            if (response.IsSuccessful)
            {
                AvailableFeatures = 
                    response.Data
                        .Where(feature => !feature.IsDeleted)
                        .Select(feature => new CentreFeatureFilterOptions { Id = feature.Id, Name = feature.Name })
                        .ToList();
            }
        
            return response;
        }

        /// <summary>
        /// Returns null without any call when there is no request. Because the token is sent as is,
        /// a null token fetches the first page, and this method replaces the displayed items rather
        /// than appending to them.
        /// </summary>
        private async Task<ResponseData> LoadSearchResultsAsync(CancellationToken cancellationToken = default)
        {
            ResponseData<CentreAvailabilityWithGeocoding> response = null;

            if (Request != null)
            {
                response = await _centreRemoteService.GetCentresAvailability(Request, _continuationToken, cancellationToken);

                if (response != null && response.IsSuccessful)
                {
                    if (response.Data != null && response.Data.PagedResult != null)
                    {
                        // The token is stored before the main-thread update so that the show-more
                        // visibility set below reflects this response.
                        _continuationToken = response.Data.PagedResult.ContinuationToken;

                        var resultsData = response.Data.PagedResult.Results?.ToList() ?? new List<CentreAvailability>();

                        var collectionItems = MapCentreToCentreItem(resultsData);

                        // The bound collections and properties are changed on the main thread
                        // because the UI observes them.
                        await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                        {
                            _startingPointDetails = response.Data.SearchStartingPoint;

                            CentreAvailabilities.ReplaceRange(resultsData);
                            // An empty first page disables scrolling on the collection view.
                            IsCollectionViewScrollingEnabled = resultsData.Any();

                            Items.ReplaceRange(collectionItems);
                            OnPropertyChanged(nameof(HasItems));
                            // The show-more button is visible only while the server has returned a
                            // token for a further page.
                            SearchLoaderHelper.ShowMoreButtonIsVisible = _continuationToken != null;
                            OnPropertyChanged(nameof(SearchLoaderHelper.ShowMoreButtonIsVisible));
                            OnPropertyChanged(nameof(NoResultsText));
                        });
                    }

                    // The background prefetch starts after any successful response, even when the
                    // data or paged result was null.
                    LoadMoreResultsInBackground();
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches the next page into holding lists instead of the visible collections. With no
        /// token it returns at once and leaves _isLoaded unchanged. Favourites are reloaded first
        /// so the new items get current favourite flags.
        /// </summary>
        protected override async Task LoadTemporaryResultsAsync(CancellationToken cancellationToken = default)
        {
            if (_continuationToken == null)
            {
                return;
            }

            _isLoaded = false;

            await LoadUserFavouriteCentreIdsAsync(cancellationToken);

            var response = await _centreRemoteService.GetCentresAvailability(Request, _continuationToken, cancellationToken);

            if (response != null && response.IsSuccessful && response.Data != null && response.Data.PagedResult != null)
            {
                _continuationToken = response.Data.PagedResult.ContinuationToken;
                _showMoreCentreAvailabilitiesItems = response.Data.PagedResult.Results?.ToList() ?? new List<CentreAvailability>();
                _showMoreItems = MapCentreToCentreItem(_showMoreCentreAvailabilitiesItems);
            }
            else
            {
                // On failure the holding lists are emptied and the token is kept, so a waiting
                // LoadMoreItems appends nothing and the button follows the old token.
                _showMoreCentreAvailabilitiesItems = new List<CentreAvailability>();
                _showMoreItems = new List<CentreItemModel>();
            }

            // Set after both branches so a waiting LoadMoreItems always stops polling once the
            // fetch returns.
            _isLoaded = true;
        }

        /// <summary>
        /// Changes the flag on the first visible item with that centre number; if none matches,
        /// nothing happens.
        /// </summary>
        protected override void UpdateFavouriteCentre(int centreNumber, bool isFavourite)
        {
            var centreItem = Items.FirstOrDefault(centre => centre.CentreNumber == centreNumber);

            if (centreItem != null)
            {
                centreItem.IsFavourite = isFavourite;
            }
        }

        /// <summary>
        /// Shows the spinner and hides the button immediately. If the prefetch is still running, it
        /// waits 200 ms and calls itself again, repeating until _isLoaded is true. It then appends
        /// the prefetched page on the main thread and starts the next prefetch.
        /// </summary>
        private async Task LoadMoreItems()
        {
            SearchLoaderHelper.IsShowMoreLoading = true;
            SearchLoaderHelper.ShowMoreButtonIsVisible = false;

            if (!_isLoaded)
            {
                await Task.Delay(200);
                await LoadMoreItems();
            }
            else
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(ShowMoreItems);

                // Clearing the holding lists after AddRange leaves the appended items in the
                // visible collections, and keeps the same page from being added twice.
                _showMoreCentreAvailabilitiesItems.Clear();
                _showMoreItems.Clear();

                OnPropertyChanged(nameof(HasItems));

                LoadMoreResultsInBackground();
            }
        }

        /// <summary>
        /// Runs on the main thread. The button reappears only when another page token exists.
        /// </summary>
        private void ShowMoreItems()
        {
            CentreAvailabilities.AddRange(_showMoreCentreAvailabilitiesItems);
            Items.AddRange(_showMoreItems);
            SearchLoaderHelper.IsShowMoreLoading = false;
            SearchLoaderHelper.ShowMoreButtonIsVisible = _continuationToken != null;
            OnPropertyChanged(nameof(SearchLoaderHelper.ShowMoreButtonIsVisible));
            IsCollectionViewScrollingEnabled = true;
        }

        private async Task OnShowOnMapCommandExecuted()
        {
            // The map page receives the live list, loader helper and commands, so actions taken
            // there act on this view model's state.
            await NavigationService.NavigateAsync<InventorySearchMapPageViewModel>(GetNavigationParameters());
        }

        private async Task OnViewCentreDetailsExecuted(CentreItemModel selectedCentre)
        {
            var parameter = new NavigationParameters {{StringConstants.CentreNumber, selectedCentre.CentreNumber}};
            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(parameter);
        }

        /// <summary>
        /// For each availability, the mapper receives whether the search is for virtual office, the
        /// request start time, whether the centre is the user's home location, the sign-in state
        /// and whether the centre number is in the favourite ids. It then sets a formatted total
        /// price when a price exists.
        /// </summary>
        private List<CentreItemModel> MapCentreToCentreItem(List<CentreAvailability> results)
        {
            var resultsList = new List<CentreItemModel>();

            foreach (var centreAvailability in results)
            {
                var centreItemModel = HomeMapper.ToCentreItem(centreAvailability,
                    Request.ProductTypeId == ProductType.VirtualOffice,
                    Request.From,
                    centreAvailability.Centre.CentreNumber == HomeLocation,
                    _authService.IsAuthenticated,
                    _favouriteCentreIds.Exists(id => id == centreAvailability.Centre.CentreNumber));

                if (centreItemModel.Price != null)
                {
                    centreItemModel.Price.TotalPriceFormatted = GetTotalPriceFormatted(centreItemModel);
                }

                resultsList.Add(centreItemModel);
            }

            return resultsList;
        }

        /// <summary>
        /// The formatted price is built from the amount excluding tax and its currency.
        /// </summary>
        private string GetTotalPriceFormatted(CentreItemModel centreItemModel) =>
            centreItemModel.Price.AmountExTax.ToPriceFormat(centreItemModel.Price.Currency, Translator);

        /// <summary>
        /// When a discount was passed in and the product is not Membership, it loads the centre's
        /// time-slot discounts for the request's weekday and runs three popups in order. A
        /// confirmed result stops here without navigating, and a declined result goes back a page.
        /// Otherwise it books through the coordinator, or opens the not-available page for a
        /// provisional virtual office.
        /// </summary>
        private async Task OnAvailabilitySelectedExecuted(CentreItemModel selectedCentreItem)
        {
            ShowLoader();

            if (Request.ProductTypeId != ProductType.Membership && _selectedDiscount != null)
            {
                // The weekday enum is parsed by name from DayOfWeek, so a Monday request yields
                // WeekDayType.Monday; a name with no matching member throws ArgumentException.
                await LoadLocationTimeSlotsDiscountsAsync(selectedCentreItem.CentreNumber,
                    (int) Request.ProductTypeId, Enum.Parse<WeekDayType>(Request.From.DayOfWeek.ToString()));

                await ShowSelectedDiscountError();
                await ShowDiscountPopup();
                await ShowDiscountTimeSliceMismatchPopupIfNeeded(selectedCentreItem.CentreNumber);

                if (_hasConfirmedSelectedDiscount.GetValueOrDefault())
                {
                    HideLoader();
                    return;
                }

                if (_hasDeclinedSelectedDiscount.GetValueOrDefault())
                {
                    await NavigationService.NavigateBackAsync();
                    HideLoader();
                    return;
                }
            }

            // First throws InvalidOperationException if no loaded availability has this centre
            // number. This assignment replaces any centre fetched during the discount chain.
            _centre = CentreAvailabilities.First(c => c.Centre.CentreNumber == selectedCentreItem.CentreNumber).Centre;

            AnalyticsService.BookingLocationSearchCentreSelectedTelemetry(Request.ProductTypeId, _centre?.CentreNumber.ToString(), _centre?.Name, Request.Location?.Name);

            // A provisional centre in a virtual office search cannot be booked, so the user is
            // sent to a not-available page with the centre and its country code.
            if (_centre != null && Request.ProductTypeId == ProductType.VirtualOffice && selectedCentreItem.IsProvisional)
            {
                var centreNavParameters = new NavigationParameters
                {
                    {StringConstants.Centre, _centre},
                    {StringConstants.CountryCode, _centre.Address.CountryIsoCode},
                    {StringConstants.AvailabilityProductTypeId, ProductType.VirtualOffice}
                };

                await NavigationService.NavigateAsync<AddVirtualOfficeNotAvailablePageViewModel>(centreNavParameters);
                HideLoader();
                return;
            }

            await _makeBookingCoordinator.NavigateToAvailabilityPage(_centre, Request,
                _selectedContactLanguages, _bookingItemModel);

            HideLoader();
        }

        /// <summary>
        /// Replaces the cached discounts only on success with data, and reads Discounts without a
        /// null check.
        /// </summary>
        private async Task LoadLocationTimeSlotsDiscountsAsync(int centreNumber, int productTypeId, WeekDayType weekDay)
        {
            var response = await _workspacesDiscountsRemoteService.GetLocationTimeSlotsDiscounts(centreNumber, productTypeId, weekDay);

            if (response.IsSuccessful && response.Data != null)
            {
                _locationTimeSlotDiscounts = response.Data.Discounts.ToList();
            }
        }

        /// <summary>
        /// Fetches the full centre so that its UtcOffset can be used. When the request fails,
        /// _centre keeps whatever value it already had.
        /// </summary>
        private async Task ResolveCentreTimezoneAsync(int centreNumber)
        {
            var response = await ProcessRequest(() => _centreRemoteService.GetCentreByCentreNumber(centreNumber));

            if (response.IsSuccessful && response.Data != null)
            {
                _centre = response.Data;
            }
        }

        /// <summary>
        /// Does nothing without read-write permission. Adding a favourite before company setup is
        /// complete shows a popup that can lead to the setup page, and then returns without
        /// changing favourites. Removing a favourite is still allowed in that state.
        /// </summary>
        private async Task OnFavouriteStatusChanged(CentreItemModel centreItem)
        {
            if (UserContext.HasPermissions(new[] { StringConstants.ReadWriteAccess }))
            {
                if (UserContext.IsCompanySetupCompleted == false && centreItem.IsFavourite == false)
                {
                    // User trying to add favourite centre without any default

                    var confirmationPopupNavigationParameters = new NavigationParameters
                    {
                        { ConfirmationPopupPageViewModel.TitleParameterKey, Translator[StringConstants.DefaultWorkspaceRequiredHeaderText] },
                        { ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator[StringConstants.DefaultWorkspaceRequiredConfirmationButton]},
                        { ConfirmationPopupPageViewModel.CancelButtonTextParameterKey, Translator[StringConstants.DefaultWorkspaceRequiredCancelButton] }
                    };
                    
                    bool userResponse = await PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationPopupNavigationParameters);
                    if (userResponse)
                    {
                        await NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
                    }
                    return;
                }

                // The maximum number of favourites comes from the remote UI configuration and is
                // enforced by the favourite service.
                await OnFavouriteStatusChanged(centreItem, _favouriteCentreIds, _uiConfigurationRemoteService.UiConfiguration.FavouriteLocationsMaxNumber);
            }
        }

        /// <summary>
        /// Wraps the service call in the loader; the service receives the shared id list, so
        /// changes it makes to that list are seen by later mappings.
        /// </summary>
        private async Task OnFavouriteStatusChanged(CentreItemModel centreItem, List<int> favouriteCentreIds, int favouriteLocationsMaxNumber)
        {
            ShowLoader();

            await _favouriteCentresService.AddOrRemoveCentreFromFavourites(centreItem, favouriteCentreIds, favouriteLocationsMaxNumber);

            HideLoader();
        }

        /// <summary>
        /// Offers a single "recommended" sort in ascending order and selects it, so the sort UI
        /// always has one choice.
        /// </summary>
        private void LoadDefaultSortKeys()
        {
            var recommendedSortModel = new SortModel(new SortCriteria
            {
                Title = Translator.Translate(StringConstants.Recommended),
                Value = StringConstants.RecommendedCriteria.ToCamelCase()
            }, SortDirection.Ascending);

            SortModels = new List<SortModel> { recommendedSortModel };
            SortModel = recommendedSortModel;
        }

        /// <summary>
        /// Opens the map with the same parameters as the map button, plus the tapped centre
        /// location.
        /// </summary>
        private async Task OnDistanceSelectedCommand(CentreLocation centreLocation)
        {
            var parameter = GetNavigationParameters();
            parameter.Add(StringConstants.CentreLocation, centreLocation);

            await NavigationService.NavigateAsync<InventorySearchMapPageViewModel>(parameter);
        }

        /// <summary>
        /// Passed to the map page as a delegate. It sets the request's location, clears the token,
        /// reloads from the first page and returns the starting point stored by that load, or the
        /// previous one if the load did not set it.
        /// </summary>
        private async Task<StartingPointDetails> LoadResultsWithNewLocation(SearchLocation searchLocation)
        {
            Request.Location = searchLocation;
            _continuationToken = null;

            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                () => LoadUserFavouriteCentreIdsAsync(),
                () => LoadSearchResultsAsync()
            });

            return _startingPointDetails;
        }

        private NavigationParameters GetNavigationParameters()
        {
            // This dictionary shares live objects and delegates rather than snapshots, so the map
            // page's load-more and location calls update this page's list.
            return new NavigationParameters
            {
                {"centreAvailabilitiesCollection", Items},
                { StringConstants.SearchLoaderHelper, SearchLoaderHelper },
                { StringConstants.LoadMoreCommand, new Func<Task>(LoadMoreItems) },
                { StringConstants.SearchRequest, Request },
                { StringConstants.AvailabilitySelectedCommand, AvailabilitySelectedCommand },
                { StringConstants.CentreLocationSelectedCommand, new Func<SearchLocation, Task<StartingPointDetails>>(LoadResultsWithNewLocation) },
                { StringConstants.ChangeFavouriteItem, ChangeFavoriteStatusCommand},
                { StringConstants.StartingPoint, _startingPointDetails},
                { nameof(SelectedContactLanguages), _selectedContactLanguages },
                { StringConstants.BookingItemModel, _bookingItemModel },
                { nameof(StartingPointDetails.FormattedAddress), _startingPointDetails?.FormattedAddress }
            };
        }

        /// <summary>
        /// An item is selectable only when it is available and either not "coming soon" or the
        /// search is for virtual office. For example, an available coming-soon centre can be
        /// selected only in a virtual office search. Any parameter that is not a CentreItemModel
        /// returns false.
        /// </summary>
        private bool CanSelectAvailability(object parameter)
        {
            if (parameter is CentreItemModel centreItem)
            {
                return centreItem.IsAvailable && (!centreItem.IsComingSoon || Request.ProductTypeId == ProductType.VirtualOffice);
            }

            return false;
        }

        /// <summary>
        /// First step of the discount chain, which always resets all three flags. The popup appears
        /// only when the discount type is known and the location returned no time-slot discounts. A
        /// false answer marks the discount as confirmed, which ends the selection; a true answer
        /// marks the confirmation step as reached, which makes the next two steps return early.
        /// </summary>
        private async Task ShowSelectedDiscountError()
        {
            _hasConfirmedSelectedDiscount = null;
            _hasDeclinedSelectedDiscount = null;
            _hasReachedConfirmationStep = null;

            if (_selectedDiscount.DiscountType == PriceModifierType.Unknown ||
                !_locationTimeSlotDiscounts.IsNullOrEmpty())
            {
                return;
            }

            var subMessagesSecond = new List<string>() { Translator[StringConstants.DiscountSubMessageForFeatureFilter] };
            var navParamsSecond = new NavigationParameters
            {
                {StringConstants.ExpirationMessageList, subMessagesSecond},
                { ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator.Translate(StringConstants.DiscountPopupNegativeButton, null, LetterCase.Sentence) },
                { ConfirmationPopupPageViewModel.CancelButtonTextParameterKey, Translator.Translate(StringConstants.DiscountPopupNegativeButton2, null, LetterCase.Sentence) }
            };

            var userResponse = await PopupService.ShowPopupWithResult<DiscountConfirmationPopupPageViewModel,
                    bool>(navParamsSecond);

            _hasConfirmedSelectedDiscount = !userResponse;
            _hasReachedConfirmationStep = userResponse;
        }

        /// <summary>
        /// Second step, skipped when the first step set either flag. It compares the selected
        /// discount with the first location discount of the same type, and shows a popup only when
        /// their time windows differ. For example, a selected window of 09:00–12:00 against a
        /// location window of 13:00–17:00 produces a title with the percentage and both ranges.
        /// </summary>
        private async Task ShowDiscountPopup()
        {
            if (_hasConfirmedSelectedDiscount.GetValueOrDefault() || _hasReachedConfirmationStep.GetValueOrDefault())
            {
                return;
            }

            var locationDiscount = _locationTimeSlotDiscounts.Find(SameSelectedDiscount);

            if (locationDiscount == null ||
                (locationDiscount.DiscountAppliedFrom == _selectedDiscount.DiscountAppliedFrom &&
                 locationDiscount.DiscountAppliedTo == _selectedDiscount.DiscountAppliedTo))
            {
                return;
            }

            var selectedTimeSlot = _selectedDiscount.DiscountAppliedFromDate.ToTimeRangeFormat(_selectedDiscount.DiscountAppliedToDate, Translator.CurrentCultureInfo);
            var locationTimeSlot = locationDiscount.DiscountAppliedFromDate.ToTimeRangeFormat(locationDiscount.DiscountAppliedToDate, Translator.CurrentCultureInfo);

            var title = Translator[StringConstants.DiscountSlotMismatchTitle].Interpolate(new Dictionary<string, string>
            {
                { StringConstants.Percentage, _selectedDiscount.DiscountPercentage.ToString() },
                { StringConstants.SelectedTimeSlot, selectedTimeSlot },
                { StringConstants.LocationTimeSlot, locationTimeSlot }
            });

            var locationSlotMessage = Translator[StringConstants.DiscountSlotMismatchAcceptMessage].Interpolate(new Dictionary<string, string>
            {
                { StringConstants.LocationTimeSlot, locationTimeSlot }
            });

            var selectedSlotMessage = Translator[StringConstants.DiscountSlotMismatchKeepMessage].Interpolate(new Dictionary<string, string>
            {
                { StringConstants.SelectedTimeSlot, selectedTimeSlot }
            });

            var confirmationPopupNavigationParameters = new NavigationParameters
            {
                { ConfirmationPopupPageViewModel.TitleParameterKey, title },
                { ConfirmationPopupPageViewModel.MessageParameterKey, locationSlotMessage },
                { ConfirmationPopupPageViewModel.SubMessageParameterKey, selectedSlotMessage }
            };

            // In the returned tuple, Item1 false marks the discount as confirmed. Item2 true
            // adopts the location's discount and moves the request's times to its window.
            var userResponse = await PopupService.ShowPopupWithResult<DiscountSlotConfirmationPopupPageViewModel, Tuple<bool, bool>>(confirmationPopupNavigationParameters);

            if (!userResponse.Item1)
            {
                _hasConfirmedSelectedDiscount = true;
            }

            if (userResponse.Item2)
            {
                _discountToApply = locationDiscount;
                // Keeps the date of From and adds the location window's start time, so a start at
                // 09:00 with a window beginning at 13:00 becomes 13:00 on the same day.
                Request.From = new DateTime(Request.From.Year, Request.From.Month, Request.From.Day) + locationDiscount.DiscountAppliedFrom;
                Request.To = new DateTime(Request.To.Year, Request.From.Month, Request.From.Day) + locationDiscount.DiscountAppliedTo;
            }
        }

        /// <summary>
        /// Last step, skipped if any flag is set or the centre cannot be resolved. It converts the
        /// current UTC time to the centre's local time using its UtcOffset. The popup shows only
        /// when the requested day is not later than that local date and the local time has already
        /// passed the requested start; a 09:00 request on the centre's current day at 10:30 local
        /// time triggers it.
        /// </summary>
        private async Task ShowDiscountTimeSliceMismatchPopupIfNeeded(int centreNumber)
        {
            if (_hasConfirmedSelectedDiscount.GetValueOrDefault() ||
                    _hasDeclinedSelectedDiscount.GetValueOrDefault() ||
                    _hasReachedConfirmationStep.GetValueOrDefault())
            {
                return;
            }

            await ResolveCentreTimezoneAsync(centreNumber);

            if (_centre == null)
            {
                return;
            }

            var localDateTime = DateTime.UtcNow.ConvertToLocalDateTimeWithOffset(_centre.UtcOffset);

            if (Request.From.Date > localDateTime.Date || localDateTime.TimeOfDay <= Request.From.TimeOfDay)
            {
                return;
            }

            // The sub-message shows the window of _discountToApply, which is the location's window
            // when the user accepted it in the previous popup.
            var subMessages = new List<string>();
            var firstSub = Translator[StringConstants.DiscountSubMessage].Interpolate(
                new Dictionary<string, string>
                {
                    { StringConstants.From, _discountToApply.DiscountAppliedFromDate.ToShortTimeFormat(Translator.CurrentCultureInfo) },
                    { StringConstants.To, _discountToApply.DiscountAppliedToDate.ToShortTimeFormat(Translator.CurrentCultureInfo) }
                });

            subMessages.Add(Translator[StringConstants.DiscountMainMessage]);
            subMessages.Add(firstSub);

            var navParameters = new NavigationParameters
            {
                { StringConstants.ExpirationMessageList, subMessages },
                { StringConstants.LocationTimeSlotDiscount, true },
                { ConfirmationPopupPageViewModel.ConfirmButtonTextParameterKey, Translator.Translate(StringConstants.DiscountPopupPositiveButton, null, LetterCase.Sentence) },
                { ConfirmationPopupPageViewModel.CancelButtonTextParameterKey, Translator.Translate(StringConstants.DiscountPopupNegativeButton, null, LetterCase.Sentence) }
            };

            var userResponse = await PopupService.ShowPopupWithResult<DiscountConfirmationPopupPageViewModel,
                   bool>(navParameters);

            // A true answer confirms the discount and ends the selection without navigating; a
            // false answer declines it, and OnAvailabilitySelectedExecuted then navigates back.
            _hasDeclinedSelectedDiscount = !userResponse;
            _hasConfirmedSelectedDiscount = userResponse;
        }

        /// <summary>
        /// Discounts are matched on type alone, so Find in ShowDiscountPopup returns the first
        /// location discount of the selected type.
        /// </summary>
        private bool SameSelectedDiscount(TimeSlotDiscount tsd) => tsd.DiscountType == _selectedDiscount.DiscountType;
       
    }
}
