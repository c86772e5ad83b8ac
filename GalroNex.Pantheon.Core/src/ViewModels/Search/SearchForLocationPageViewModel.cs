/*
 * Runs the list of centres found for a location search. A first load fetches the centre features
 * used as filter options, the user's favourite centre numbers and the first page of centres, then
 * maps each centre to a CentreItemModel for display. continuationToken acts as the paging cursor:
 * after each first page, LoadMoreResultsInBackground is called, and the LoadTemporaryResultsAsync
 * override parks the next page in tempCentres and tempItems until ShowMoreAsync appends it.
 * Applying a filter or choosing a point on the map clears the token and reloads page one the same
 * way. SaveState and Resume carry the request, filters, sort and loaded centres, so Resume
 * rebuilds Items without a new centre search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.Extensions;
using Rg.Plugins.Popup.Extensions;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.ViewModels.Search.Filters;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.Sort;
using Xamarin.CommunityToolkit.Helpers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Search results page for centres near a location, which can also be opened by a deep link
    /// through CanPreloadDeeplinkData.
    /// </summary>
    public sealed class SearchForLocationPageViewModel : BaseSearchResultsPageViewModel, IDeepLinkAware
    {
        private readonly ICentreRemoteService centreRemoteService;
        private readonly ICenterCoordinator centerCoordinator;
        private readonly IFavouriteCentresRemoteService favouriteCentresRemoteService;
        private readonly IAuthService authService;
        private readonly IUiConfigurationRemoteService uiConfigurationRemoteService;
        private readonly IFavouriteCentresService favouriteCentresService;

        /// <summary>
        /// Request sent with every page fetch. It is set from navigation parameters, a deep link or
        /// Resume, and changed in place by filtering (FeatureIds) and by map relocation (SearchText
        /// cleared, coordinates set).
        /// </summary>
        private CentreSearchRequest searchLocationRequest;
        /// <summary>
        /// Starting point from the latest first-page response, passed to the map page and returned
        /// by GetCalculatedLocationCenters.
        /// </summary>
        private StartingPointDetails startingPointDetails;
        /// <summary>
        /// Kept in step with Items: every replace or append goes to both with the same centres in
        /// the same order, and Resume rebuilds Items from this collection alone.
        /// </summary>
        private ObservableRangeCollection<Centre> _centres;
        /// <summary>
        /// Prefetched next page of centres, and its mapped items below, held until ShowMoreAsync
        /// appends them and clears both lists.
        /// </summary>
        private List<Centre> tempCentres;
        private List<CentreItemModel> tempItems;
        /// <summary>
        /// Replaced as a whole on each favourites fetch; Mapper reads it to set each item's
        /// favourite flag.
        /// </summary>
        private List<int> favouriteCentreNumbers = new List<int>();
        /// <summary>
        /// False while a prefetch is in flight and set true when it finishes, success or not;
        /// ShowMoreAsync waits on it.
        /// </summary>
        private bool centreLoadingCompleted;
        private FeaturesFilterState _filterState;
        /// <summary>
        /// Null before a first-page request and after the last page, so the show-more button is
        /// shown only while it is non-null.
        /// </summary>
        private string continuationToken = null;

        public SearchForLocationPageViewModel(
            IBaseService baseService,
            ICentreRemoteService centreRemoteService,
            ICenterCoordinator centerCoordinator,
            IFavouriteCentresRemoteService favouriteCentresRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            IFavouriteCentresService favouriteCentresService,
            IAuthService authService) : base(baseService)
        {
            this.centreRemoteService = centreRemoteService;
            this.centerCoordinator = centerCoordinator;
            this.favouriteCentresRemoteService = favouriteCentresRemoteService;
            this.authService = authService;
            this.uiConfigurationRemoteService = uiConfigurationRemoteService;
            this.favouriteCentresService = favouriteCentresService;

            // Collections and filter state start non-null because bindings, ResetFilter and
            // NoResultsText read them before any data arrives.
            Centres = new ObservableRangeCollection<Centre>();
            SearchLoaderHelper = new SearchLoaderHelper();
            SearchForCentreFilterOptions = new List<CentreFeatureFilterOptions>();
            FilterState = new FeaturesFilterState();

            HasBottomNavigationBar = true;

            ShowOnMapCommand = new CustomAsyncCommand(ShowCentresOnMapAsync);
            ShowMoreCommand = new CustomAsyncCommand(ShowMoreAsync);
            OpenDetailsCommand = new CustomAsyncCommand<CentreItemModel>(RaiseOpenDetailsEvent);

            ChangeFavoriteStatusCommand = new CustomAsyncCommand<CentreItemModel>(ChangeFavoriteStatusAsync);
            DistanceSelectedCommand = new CustomAsyncCommand<CentreLocation>(RaiseDistanceSelectedEvent);
        }

        public IAsyncCommand ShowOnMapCommand { get; }

        public IAsyncCommand ShowMoreCommand { get; }

        public CustomAsyncCommand<CentreItemModel> OpenDetailsCommand { get; }

        public CustomAsyncCommand<CentreLocation> DistanceSelectedCommand { get; }

        public IAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand { get; set; }

        public List<CentreFeatureFilterOptions> SearchForCentreFilterOptions { get; private set; }

        public int HomeLocation { get; private set; }

        /// <summary>
        /// Chooses the message by applied filter count: with 2 filters applied the with-filters
        /// label is shown, with 0 the plain one.
        /// </summary>
        public string NoResultsText => ((FilterState)this.FilterState).FiltersApplied > 0
            ? Translator[StringResources.LabelNoResultsFoundWithFilters]
            : Translator[StringResources.LabelNoResultsFound];

        public bool IsShowOnMapVisible => HasItems;

        public ObservableRangeCollection<Centre> Centres
        {
            get => _centres;
            set => SetProperty(ref _centres, value);
        }

        public FeaturesFilterState FilterState
        {
            get => _filterState;
            set
            {
                SetProperty(ref _filterState, value);
                // NoResultsText is computed from the filter state, so a new state must also
                // refresh that text.
                OnPropertyChanged(nameof(NoResultsText));
            }
        }

        /// <summary>
        /// The first visit loads all data; once Initialized is set, a return visit only reconciles
        /// favourite flags from the navigation parameters. Both paths hide the loader that
        /// InitializeAwareAsync showed.
        /// </summary>
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            if (this.Initialized)
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                this.CheckAndUpdateCentreFavouritesState(navigationParameters);
                HideLoader();
                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await this.LoadCentresAsync(cancellationToken);
            HideLoader();
        }

        public override NavigationSegment SaveState()
        {
            // The keys written here are the same keys Resume reads back, FilterState included
            // under its property name.
            NavigationSegment segment = base.SaveState();
            segment.NavigationParameters = new NavigationParameters
            {
                [Constants.NavigationParameters.SearchLocationRequest] = this.searchLocationRequest,
                [Constants.NavigationParameters.SearchForCentreFilterOptions] = this.SearchForCentreFilterOptions,
                [Constants.NavigationParameters.SortModel] = this.SortModel,
                [nameof(FilterState)] = this.FilterState,
                [Constants.NavigationParameters.SavedCentres] = this.Centres
            };

            return segment;
        }

        public override async Task Resume(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.SearchForCentreFilterOptions, out List<CentreFeatureFilterOptions> filterOptions))
            {
                this.SearchForCentreFilterOptions = filterOptions;
            }

            if (navigationParameters.TryGetValue(Constants.NavigationParameters.SearchLocationRequest, out CentreSearchRequest request))
            {
                this.searchLocationRequest = request;
            }

            // Sorting is rebuilt first, and the saved sort is then matched by criteria value and
            // direction to an entry of the new SortModels, so SortModel is always an instance from
            // that list; First throws if nothing matches.
            this.InitSorting();

            if (navigationParameters.TryGetValue(Constants.NavigationParameters.SortModel, out SortModel savedSortModel) && savedSortModel != null)
            {
                this.SortModel = this.SortModels.First(s =>
                    s.SortCriteria.Value.Equals(savedSortModel.SortCriteria.Value) &&
                    s.SortDirection.Value.Equals(savedSortModel.SortDirection.Value));
            }

            if (navigationParameters.TryGetValue(nameof(FilterState), out FeaturesFilterState savedFilterState))
            {
                this.FilterState = savedFilterState;
            }

            // Favourite numbers are fetched before restoring centres. Items are rebuilt from them
            // below, and centres loaded after the first page are restored only if they were saved
            // in Centres.
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.SavedCentres, out ObservableRangeCollection<Centre> savedCentres))
            {
                await this.GetFavouriteCentreIds();
                this.Centres = savedCentres;
            }

            // HomeLocation must be current before Mapper runs, since it sets each item's home
            // flag.
            this.HomeLocation = this.UserContext.HomeLocation;
            // Resume runs off the main thread, and Items is bound to the UI.
            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                this.Items.ReplaceRange(Mapper(this.Centres.ToList()));
                OnPropertyChanged(nameof(IsShowOnMapVisible));
            });
            // Makes the next OnNavigatedToAsync take the short path instead of reloading centres.
            this.Initialized = true;
        }

        private async Task LoadCentresAsync(CancellationToken cancellationToken = default)
        {
            // Skips the load entirely while another operation keeps the view model busy.
            if (this.IsBusy)
            {
                return;
            }

            // The three requests set filter options, favourite numbers and the first page. The
            // third argument is false here and true in the filter and map reloads.
            await this.ProcessRequests(
                null,
                new Func<Task<ResponseData>>[]
                {
                    () => this.GetCentreFeatures(cancellationToken),
                    () => this.GetFavouriteCentreIds(cancellationToken),
                    () => this.GetCentresByLocation(cancellationToken)
                },
                false,
                true,
                false,
                new[] { 404 });
        }

        /// <summary>
        /// Fetches one page with the current token, so a null token asks for page one. On success
        /// with a paged result it replaces Centres and Items rather than appending, which is why
        /// callers clear the token first. A null Results list empties the page.
        /// </summary>
        private async Task<ResponseData> GetCentresByLocation(CancellationToken cancellationToken = default)
        {
            ResponseData<CentreWithGeocoding> response = await this.centreRemoteService.GetCentresByLocation(this.searchLocationRequest, this.continuationToken, cancellationToken);

            if (response != null && response.IsSuccessful)
            {
                if (response.Data != null && response.Data.PagedResult != null)
                {
                    this.continuationToken = response.Data.PagedResult.ContinuationToken;

                    // Collection and property updates are made on the main thread because Items
                    // and SearchLoaderHelper are bound to the UI.
                    await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                    {
                        this.startingPointDetails = response.Data.SearchStartingPoint;
                        List<Centre> resultsList = response.Data.PagedResult.Results?.ToList() ?? new List<Centre>();
                        this.Centres.ReplaceRange(resultsList);
                        this.Items.ReplaceRange(Mapper(resultsList));

                        OnPropertyChanged(nameof(IsShowOnMapVisible));
                        this.SearchLoaderHelper.ShowMoreButtonIsVisible = this.continuationToken != null;
                        OnPropertyChanged(nameof(SearchLoaderHelper));
                    });
                }

                // The next-page prefetch starts after any successful response, even one without a
                // paged result.
                LoadMoreResultsInBackground(cancellationToken);
            }

            return response;
        }

        protected override void UpdateFavouriteCentre(int centreNumber, bool isFavourite)
        {
            // Only the first item with that centre number is updated, and an unknown number
            // changes nothing; favouriteCentreNumbers itself is left untouched.
            CentreItemModel itemToUpdate = this.Items.FirstOrDefault(l => l.CentreNumber == centreNumber);
            if (itemToUpdate != null)
            {
                itemToUpdate.IsFavourite = isFavourite;
            }
        }

        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState every folder is built unselected; otherwise a folder is selected
            // when its option Id is in SelectedFeatures.
            var filterState = clearState ? new FeaturesFilterState() : FilterState;

            var filterFolders = new List<FilterFolder>();

            foreach (var option in this.SearchForCentreFilterOptions)
            {
                filterFolders.Add(FeaturesFilterFolders.FromFeature(option, filterState.SelectedFeatures.Contains(option.Id)));
            }

            // This method passes itself as ResetFilter, so the filter UI can rebuild folders from
            // an empty or the current state.
            var filterConfig = new FilterConfig(filterState)
            {
                Folders = filterFolders,
                Reducer = FeaturesFilterReducer.Reduce,
                ApplyFilterCommand = ApplyFilterCommand,
                ResetFilter = ResetFilter
            };

            return filterConfig;
        }

        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            await base.ExecuteApplyFilterCommand(filterState);

            // A state of any other type falls back to an empty FeaturesFilterState.
            this.FilterState = filterState as FeaturesFilterState ?? new FeaturesFilterState();

            // Selected feature ids are stored as strings and parsed to ints, so {"3","7"} becomes
            // FeatureIds [3, 7].
            this.searchLocationRequest.FeatureIds = this.FilterState.SelectedFeatures.Select(int.Parse).ToArray();
            // Clearing the token makes GetCentresByLocation fetch page one and replace the list
            // rather than continue the old paging.
            this.continuationToken = null;
            await this.ProcessRequests(
                null,
                new Func<Task<ResponseData>>[]
                {
                    () => this.GetFavouriteCentreIds(),
                    () => this.GetCentresByLocation()
                },
                true,
                true,
                false,
                new[] { 404 });
        }

        public Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
        {
            // With search text, the deep link replaces the whole request with one holding only
            // that text; without it the request is left as it was. Preloading is allowed in either
            // case.
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.IntentSearchText, out string searchText))
            {
                this.searchLocationRequest = new CentreSearchRequest { SearchText = searchText };
            }

            return Task.FromResult(true);
        }

        protected override async Task LoadTemporaryResultsAsync(CancellationToken cancellationToken = default)
        {
            // Runs only while more pages remain; with no token it does nothing and
            // centreLoadingCompleted keeps its value.
            if (this.continuationToken != null)
            {
                this.centreLoadingCompleted = false;

                // Favourites are refreshed first so that the prefetched items get current
                // favourite flags from Mapper.
                await this.GetFavouriteCentreIds();

                ResponseData<CentreWithGeocoding> response = await this.centreRemoteService.GetCentresByLocation(this.searchLocationRequest, this.continuationToken, default);

                if (response != null && response.IsSuccessful && response.Data != null && response.Data.PagedResult != null)
                {
                    // The token moves forward only on success. On failure the token is left as it
                    // was, so ShowMoreAsync keeps the button visible after appending the empty
                    // lists.
                    this.continuationToken = response.Data.PagedResult.ContinuationToken;
                    this.tempCentres = response.Data.PagedResult.Results?.ToList() ?? new List<Centre>();
                    this.tempItems = Mapper(this.tempCentres);
                }
                else
                {
                    this.tempCentres = new List<Centre>();
                    this.tempItems = new List<CentreItemModel>();
                }

                // Set on both paths so that a waiting ShowMoreAsync always finishes.
                this.centreLoadingCompleted = true;
            }
        }

        /// <summary>
        /// Favourites are fetched only when the user is signed in, the company setup is complete
        /// and the user holds the GetFavouriteLocations permission. Otherwise it returns null and
        /// the previous list is kept.
        /// </summary>
        private async Task<ResponseData> GetFavouriteCentreIds(CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<int>> response = null;
            if (this.authService.IsAuthenticated && this.UserContext.IsCompanySetupCompleted && this.UserContext.HasPermission(UserPermissions.GetFavouriteLocations))
            {

                response = await this.favouriteCentresRemoteService.GetFavouriteCentreIds(cancellationToken);
                // An unsuccessful response or null data clears the list, so no item shows as a
                // favourite.
                this.favouriteCentreNumbers = !response.IsSuccessful || response.Data == null
                    ? new List<int>()
                    : response.Data.ToList();
            }

            return response;
        }

        /// <summary>
        /// Rebuilds the filter options from the remote feature list, leaving out deleted features;
        /// on failure the previous options stay.
        /// </summary>
        private async Task<ResponseData> GetCentreFeatures(
            CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<CentreFeature>> response = await this.centreRemoteService.GetCentreFeatures(cancellationToken);

            if (response != null && response.IsSuccessful)
            {
                this.SearchForCentreFilterOptions = response.Data
                    .Where(f => !f.IsDeleted)
                    .Select(
                        f => new CentreFeatureFilterOptions { Id = f.Id, Name = f.Name })
                    .ToList();
            }

            return response;
        }

        /// <summary>
        /// Reads the request, home location and sorting before base initialisation, then shows the
        /// loader that OnNavigatedToAsync hides once loading ends.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(Constants.NavigationParameters.SearchLocationRequest, out CentreSearchRequest request))
            {
                this.searchLocationRequest = request;
            }

            this.HomeLocation = this.UserContext.HomeLocation;

            this.InitSorting();
            await base.InitializeAwareAsync(navigationParameters);
            ShowLoader();
        }

        private NavigationParameters CreateRequestParameters()
        {
            // The map page gets live references: the same Items collection, commands and loader
            // helper, plus callbacks for relocation and show-more, so actions on the map update
            // this list. The title is the search text, or the formatted starting address if there
            // is no text.
            var parameters = new NavigationParameters
            {
                [Constants.NavigationParameters.Title] = this.searchLocationRequest?.SearchText ?? this.startingPointDetails?.FormattedAddress,
                [Constants.NavigationParameters.CenterCollection] = Items,
                [Constants.NavigationParameters.NavigateCommand] = OpenDetailsCommand,
                [Constants.NavigationParameters.SearchLoader] = SearchLoaderHelper,
                [Constants.NavigationParameters.GetStartingPointFunc] = new Func<SearchLocation, Task<StartingPointDetails>>(GetCalculatedLocationCenters),
                [Constants.NavigationParameters.ChangeFavoriteStatusCommand] = this.ChangeFavoriteStatusCommand,
                [Constants.NavigationParameters.UpdateSearchResultsPageDataFunc] = new Func<Task>(this.ShowMoreAsync),
                [Constants.NavigationParameters.StartingPointDetails] = this.startingPointDetails
            };

            return parameters;
        }

        private async Task RaiseOpenDetailsEvent(CentreItemModel centre)
        {
            // The loader is hidden in finally, so it clears even when navigation throws.
            ShowLoader();
            try
            {
                await this.centerCoordinator.NavigateToCentreDetails(centre.CentreNumber);
            }
            finally
            {
                HideLoader();
            }
        }

        private async Task RaiseDistanceSelectedEvent(CentreLocation centre)
        {
            var parameters = this.CreateRequestParameters();
            // Same parameters as the show-on-map button, plus the location the user chose.
            parameters.Add(Constants.NavigationParameters.SelectedLocation, centre);
            await NavigationService.NavigateAsync<SearchForLocationMapPageViewModel>(parameters);
        }

        private async Task ShowCentresOnMapAsync()
        {
            await NavigationService.NavigateAsync<SearchForLocationMapPageViewModel>(this.CreateRequestParameters());
        }

        /// <summary>
        /// Sets each item's home, signed-in and favourite flags. With HomeLocation 12 and
        /// favourites [5, 12], centre 12 is marked both home and favourite, and centre 8 neither.
        /// </summary>
        private List<CentreItemModel> Mapper(List<Centre> centers)
        {
            return new List<CentreItemModel>(
                centers.Select(l =>
                    l.ToCentreItem(
                        l.CentreNumber == HomeLocation,
                        this.authService.IsAuthenticated,
                        this.favouriteCentreNumbers.Exists(f => f == l.CentreNumber))));
        }

        /// <summary>
        /// Hides the button and shows the spinner, then, while the prefetch is unfinished, waits
        /// 200 ms and calls itself again until centreLoadingCompleted is true.
        /// </summary>
        private async Task ShowMoreAsync()
        {
            this.SearchLoaderHelper.IsShowMoreLoading = true;
            this.SearchLoaderHelper.ShowMoreButtonIsVisible = false;

            if (!centreLoadingCompleted)
            {
                await Task.Delay(200);
                await this.ShowMoreAsync();
            }
            else
            {
                // Appends the prefetched page to both collections together, keeping them aligned,
                // and shows the button again only if another page remains.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    this.Centres.AddRange(tempCentres);
                    this.Items.AddRange(tempItems);

                    this.SearchLoaderHelper.IsShowMoreLoading = false;
                    this.SearchLoaderHelper.ShowMoreButtonIsVisible = this.continuationToken != null;
                    OnPropertyChanged(nameof(SearchLoaderHelper));
                });

                // Clearing means that a later call finding centreLoadingCompleted still true
                // appends empty lists, not the same page twice.
                this.tempCentres.Clear();
                this.tempItems.Clear();
                OnPropertyChanged(nameof(IsShowOnMapVisible));
                // After the append, this starts the fetch of the following page.
                LoadMoreResultsInBackground();
            }
        }

        private async Task ChangeFavoriteStatusAsync(CentreItemModel centre)
        {
            // Without HomeCentreEdit permission, tapping the favourite control does nothing.
            if (!UserContext.HasPermissions(new string[] { UserPermission.HomeCentreEdit }))
            {
                return;
            }

            // Here our condition is to check if the user needs to complete their profile first
            if (UserContext.IsCompanySetupCompleted == false &&
                centre.IsFavourite == false)
            {
                // Reached only when adding a favourite before company setup is done; removing an
                // existing favourite skips this check.
                var confirmationPopupPageViewModel = new NavigationParameters
                {
                    { Constants.NavigationParameters.TitleTextResourceKey, Translator[StringResources.Label7Day_Planner] },
                    { Constants.NavigationParameters.MessageTextResourceKey, Translator[StringResources.LabelChooseHomeLocationAndCompleteCompanyProfile] },
                    { Constants.NavigationParameters.PositiveButtonTextResourceKey, Translator[StringResources.LabelOK] }
                };

                var confirmationPopupResult = await this.PopupService.ShowPopupWithResult<ConfirmationPopupPageViewModel, bool>(confirmationPopupPageViewModel);

                var popResult = confirmationPopupResult;

                // Only a confirmed popup moves on to company setup; otherwise the page stays and
                // nothing changes.
                if (popResult == true)
                {
                    await this.NavigationService.NavigateAsync<SetupCompanyAccountPageViewModel>();
                }
            }
            else
            {
                // The cap on how many favourites are allowed comes from the remote UI
                // configuration.
                await AddOrRemoveCentreFromFavouritesWithCheckAsync(centre, this.favouriteCentreNumbers, this.uiConfigurationRemoteService.UiConfiguration.FavouriteLocationsMaxNumber);
            }
        }

        private async Task AddOrRemoveCentreFromFavouritesWithCheckAsync(CentreItemModel centre, List<int> favouriteCentresList, int favouriteCentresMaxNumber)
        {
            this.ShowLoader(true);
            await this.favouriteCentresService.AddOrRemoveCentreFromFavourites(centre, favouriteCentresList, favouriteCentresMaxNumber);
            this.HideLoader();
        }

        /// <summary>
        /// Called by the map page through the function passed in CreateRequestParameters. It
        /// switches the search from text to coordinates, reloads page one and returns the starting
        /// point, which stays unchanged if the reload fails.
        /// </summary>
        private async Task<StartingPointDetails> GetCalculatedLocationCenters(SearchLocation searchLocation)
        {
            this.searchLocationRequest.SearchText = null;
            this.searchLocationRequest.Latitude = searchLocation.Latitude;
            this.searchLocationRequest.Longitude = searchLocation.Longitude;

            this.continuationToken = null;
            await this.ProcessRequests(
                null,
                new Func<Task<ResponseData>>[]
                {
                    () => this.GetFavouriteCentreIds(),
                    () => this.GetCentresByLocation()
                },
                true,
                true,
                false,
                new[] { 404 });

            return this.startingPointDetails;
        }

        /// <summary>
        /// Builds the only sort option, starting point ascending, and selects it.
        /// </summary>
        private void InitSorting()
        {
            SortModel sortModel = new SortModel(
                new SortCriteria
                {
                    Title = this.Translator.Translate(StringResources.LabelSortCriteriaTitleStartingPoint),
                    Value = SortConstants.StartingPoint.ToCamelCase()
                },
                GalroNex.Pantheon.Core.ViewModels.Filters.Sort.SortDirection.Ascending);
            this.SortModels = new List<SortModel> { sortModel };
            this.SortModel = sortModel;
        }
    }
}
