/*
 * Loads the user's favourite centres and the catalogue of centre features, and shows the
 * favourites as a list that can be narrowed by selected features. On first navigation both loads
 * run through ProcessRequests. The favourites load stores the raw list and calls LoadResult, which
 * applies the current FilterState and rebuilds Items on the main thread. ResetFilter builds the
 * filter sheet from features found on the stored favourites, and ExecuteApplyFilterCommand stores
 * the chosen state and reruns LoadResult. A successful favourite toggle sets a flag that is handed
 * back to the previous page on back navigation.
 */
namespace GalroNex.Pantheon.Core.ViewModels.Home
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Xamarin.CommunityToolkit.ObjectModel;
    using Xamarin.Essentials;

    using Core.Abstractions.Application;
    using Core.Abstractions.Contracts.RemoteServices;
    using Core.Abstractions.Data;
    using Core.Common;
    using Core.Common.Abstractions;
    using Core.Common.Extensions;
    using Core.Common.Utils;
    using Core.Common.ViewModels;
    using Core.Domain.Mappers;
    using Core.Navigation;
    using Core.ViewModels.Filters;
    using Models.Constants;
    using Models.Filters;
    using Models.Models.Centres;
    using Models.Models.Common;
    using Models.Models.Home;
    using Models.Models.Search;
    using Search.Filters;

    #endregion

    /// <summary>
    /// The favourite locations page view model.
    /// </summary>
    public sealed class FavouriteLocationsPageViewModel : BaseListViewModel<CentreItemModel>
    {
        readonly ICenterCoordinator _centerCoordinator;
        readonly ICentreRemoteService _centreService;
        readonly IFavouriteCentresRemoteService _favouriteCentresRemoteService;
        /// <summary>
        /// Read once at construction and used as the page size of the single page requested, so
        /// favourites beyond this number are not fetched.
        /// </summary>
        readonly int _favouriteLocationsMaxNumber;
        /// <summary>
        /// Set after a successful add or remove and never cleared here, so every later back
        /// navigation from this instance reports a change.
        /// </summary>
        private bool _modified;
        private FeaturesFilterState _state;
        /// <summary>
        /// Unfiltered favourites from the last successful fetch; Items is derived from it by
        /// LoadResult, and ResetFilter derives the offered features from it.
        /// </summary>
        private List<Centre> _favouriteLocationsList = new List<Centre>();
        /// <summary>
        /// Stays null until a feature fetch succeeds; ResetFilter treats null as an empty
        /// catalogue.
        /// </summary>
        private List<CentreFeatureFilterOptions> _filterOptions;

        /// <summary>
        /// Creates an instance of <see cref="FavouriteLocationsPageViewModel"/>.
        /// </summary>
        /// <param name="baseService">A <see cref="IBaseService"/> instance.</param>
        /// <param name="centerCoordinator">A <see cref="ICenterCoordinator"/> instance.</param>
        /// <param name="centreRemoteService">A <see cref="ICentreRemoteService"/> instance.</param>
        /// <param name="favouriteCentresRemoteService">A <see cref="IFavouriteCentresRemoteService"/> instance.</param>
        /// <param name="uiConfigurationRemoteService">A <see cref="IUiConfigurationRemoteService"/> instance.</param>
        /// <param name="keyboardService">An (optional) <see cref="IKeyboardService"/> instance.</param>
        public FavouriteLocationsPageViewModel(
            IBaseService baseService,
            ICenterCoordinator centerCoordinator,
            ICentreRemoteService centreRemoteService,
            IFavouriteCentresRemoteService favouriteCentresRemoteService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            IKeyboardService keyboardService = null)
            : base(
                  baseService,
                  keyboardService)
        {
            _centerCoordinator = centerCoordinator;
            _centreService = centreRemoteService;
            _favouriteCentresRemoteService = favouriteCentresRemoteService;
            _favouriteLocationsMaxNumber = uiConfigurationRemoteService.UiConfiguration.FavouriteLocationsMaxNumber;

            // Starting with an empty state lets FilterFavoriteCentres and NoResultsText read
            // SelectedFeatures and FiltersApplied before any filter has been applied.
            this.FilterState = new FeaturesFilterState();
            this.HasBottomNavigationBar = true;

            this.OpenDetailsCommand =
                new CustomAsyncCommand<CentreItemModel>(
                    this.OpenDetailsCommandAction);

            this.OpenSearchLocationCommand =
                new CustomAsyncCommand(
                    this.OpenSearchLocationCommandAction);

            this.ChangeFavoriteStatusCommand =
                new CustomAsyncCommand<CentreItemModel>(
                    this.ChangeFavoriteStatusCommandAction);
        }

        public List<CentreFeatureFilterOptions> FilterOptions
        {
            get => _filterOptions;
            private set => _filterOptions = value;
        }

        /// <summary>
        /// With at least one filter applied an empty list is explained by the features label,
        /// otherwise by the empty-favourites text.
        /// </summary>
        public string NoResultsText => FilterState.FiltersApplied > 0 ? Translator[PantheonLabels.Features] : Translator[PantheonLabels.LocationFavouritesEmptySearch];

        /// <inheritdoc />
        public FeaturesFilterState FilterState
        {
            get
            {
                return _state;
            }
            set
            {
                this.SetProperty(ref this._state, value);
                // NoResultsText is computed from FilterState, so its change is raised together
                // with the state's.
                this.OnPropertyChanged(nameof(this.NoResultsText));
            }
        }

        /// <summary>
        /// Property <see cref="CustomAsyncCommand"/> to open specific centre details related to the work centre number.
        /// </summary>
        public CustomAsyncCommand<CentreItemModel> OpenDetailsCommand { get; }

        /// <summary>
        /// Command <see cref="IAsyncCommand"/> to open the Search Modal Page.
        /// </summary>
        public IAsyncCommand OpenSearchLocationCommand { get; }

        /// <summary>
        /// Command <see cref="CustomAsyncCommand"/> to update a centre favorite status.
        /// </summary>
        public CustomAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand { get; }

        /// <inheritdoc />
        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            ShowLoader(false);

            return base.InitializeAwareAsync(navigationParameters);
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(
            INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // On a return to an already initialized page nothing is refetched; only the favourite
            // flag reported by the page navigated back from is applied to the matching item.
            if (this.Initialized)
            {
                this.RefreshFavouriteNavigationOrigin(navigationParameters);
                this.HideLoader();

                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // The list is emptied before fetching, so if the favourites request fails, filtering
            // and ResetFilter see no favourites rather than a previous list.
            this._favouriteLocationsList = new List<Centre>();

            // Items is filled inside GetFavouriteLocationsAsync through its call to LoadResult,
            // not from the value returned here.
            await this.ProcessRequests(
                null,
                new Func<Task<ResponseData>>[]
                {
                    () => this.GetCentreFeaturesAsync(cancellationToken),
                    () => this.GetFavouriteLocationsAsync(cancellationToken)
                },
                true,
                true,
                false,
                null);

            this.HideLoader();
        }

        /// <inheritdoc />
        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // The refresh flag is added only on back navigation and only after a successful status
            // change, so the previous page can reload its list.
            if (navigationParameters.NavigationMode == NavigationMode.Back && this._modified)
            {
                navigationParameters.Add(NavigationParameterKeyConstants.NeedsLocationListRefresh, this._modified);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        /// <inheritdoc />
        public override async Task ExecuteRefreshCommand()
        {
            // Overlapping pull-to-refresh calls return at once; the running refresh resets
            // IsRefreshing when it ends.
            if (this.IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                this.IsRefreshDataInProcess = true;

                // Unlike first navigation, the stored list is not emptied first, so a failed fetch
                // leaves the current items shown.
                await this.ProcessRequests(
                    null,
                    new Func<Task<ResponseData>>[]
                    {
                        () => this.GetCentreFeaturesAsync(),
                        () => this.GetFavouriteLocationsAsync()
                    },
                    false,
                    true,
                    false,
                    null);
            }
            finally
            {
                // Both flags are cleared even if a request throws, so the refresh indicator always
                // stops.
                this.IsRefreshDataInProcess = false;
                this.IsRefreshing = false;
            }
        }

        /// <inheritdoc />
        protected override FilterConfig ResetFilter(bool clearState = false)
        {
            // With clearState the sheet starts from an empty state, but FilterState itself is
            // unchanged until the apply command passes a state back.
            var newFilterState = clearState
                ? new FeaturesFilterState()
                : this.FilterState;

            var builder = new FilterConfigBuilder(newFilterState)
                .WithReducer(FeaturesFilterReducer.Reduce)
                .WithApplyCommand(this.ApplyFilterCommand)
                .WithResetFilter(this.ResetFilter);

            // Feature ids are turned into strings because filter option ids and selected features
            // are strings; favourites with features {1,2} and {2,5} give "1","2","5", so an option
            // with id "3" is not offered.
            var locationIds = this._favouriteLocationsList.SelectMany(x => x.FeatureIds.Select(y => y.ToString()))
                                                          .Distinct();

            foreach (var featureOption in (this.FilterOptions ?? Enumerable.Empty<CentreFeatureFilterOptions>()).Where(x => locationIds.Contains(x.Id)))
            {
                // Each folder starts checked when its id is already among the selected features.
                builder.WithFolder(
                    FeaturesFilterFolders.FromFeature(featureOption, newFilterState.SelectedFeatures.Contains(featureOption.Id)));
            }

            var filterConfig = builder.Build();

            return filterConfig;
        }

        /// <inheritdoc />
        public override async Task ExecuteApplyFilterCommand(FilterState filterState)
        {
            // A null state or one of another type becomes an empty state, which clears every
            // feature filter.
            this.FilterState = filterState as FeaturesFilterState ?? new FeaturesFilterState();
            await this.LoadResult();
        }

        private async Task<ResponseData> GetCentreFeaturesAsync(CancellationToken cancellationToken = default)
        {
            var centreFeatures = await _centreService.GetCentreFeatures(cancellationToken);
            if (centreFeatures.IsSuccessful)
            {
                // Deleted features are dropped, and the options are replaced only on success, so a
                // failed fetch keeps the previous options.
                FilterOptions = centreFeatures.Data.Where(x => !x.IsDeleted)
                                              .Select(x => new CentreFeatureFilterOptions { Id = x.Id, Name = x.Name })
                                              .ToList();
            }

            return centreFeatures;
        }

        private List<Centre> FilterFavoriteCentres()
        {
            List<Centre> filteredFavouriteCentres = null;

            // With no feature selected the stored list itself is returned, not a copy.
            if (_state.SelectedFeatures.Any())
            {
                filteredFavouriteCentres = _favouriteLocationsList.Where(IteratesItemSelectedFeatures).ToList();
            }

            return filteredFavouriteCentres ?? _favouriteLocationsList;
        }

        private async Task<ResponseData> GetFavouriteLocationsAsync(CancellationToken cancellationToken = default)
        {
            var favouriteCentres = await _favouriteCentresRemoteService.GetFavouriteCentres(
                new FavouriteCentresRequest
                {
                    Page = 1,
                    PageSize = _favouriteLocationsMaxNumber,
                    SortBy = FavouriteCentreSortByType.CentreName,
                    SortDirection = SortDirectionType.Ascending
                },
                cancellationToken);

            // On failure or missing results the stored list and Items keep their previous content;
            // the response is still returned for ProcessRequests to handle.
            if (favouriteCentres.IsSuccessful && favouriteCentres.Data?.Results != null)
            {
                this._favouriteLocationsList = favouriteCentres.Data.Results.ToList();

                await this.LoadResult();
            }

            return favouriteCentres;
        }

        private async Task LoadResult()
        {
            // Filtering runs on the calling thread; only the assignment to Items and the change
            // notification are moved to the main thread.
            var locationList = FilterFavoriteCentres();

            await DeviceExtensions.InvokeOnMainThreadAsync(() =>
            {
                // Items is replaced as a whole, sorted by name, and a centre whose number equals
                // the user's home location gets true for the first ToCentreItem argument.
                Items = new ObservableRangeCollection<CentreItemModel>(locationList.OrderBy(c => c.Name)
                                                                                   .Select(c => c.ToCentreItem(c.CentreNumber == UserContext.HomeLocation, true, true)));

                this.OnPropertyChanged(nameof(NoResultsText));
            });
        }

        private bool IteratesItemSelectedFeatures(Centre item)
        {
            // A centre matches only if it has every selected feature: with "2" and "5" selected, a
            // centre with features {1,2,5} matches and one with {2} does not.
            return FilterState.SelectedFeatures.All(selectedFeatureId => item.FeatureIds.Select(f => f.ToString()).Contains(selectedFeatureId));
        }

        private async Task OpenDetailsCommandAction(CentreItemModel item)
        {
            using (this.Loading(false))
            {
                await _centerCoordinator.NavigateToCentreDetails(item.CentreNumber);
            }
        }

        private async Task OpenSearchLocationCommandAction()
        {
            await this.NavigationService.SelectTab(null, TabIdentifierConstants.SearchTab);
        }

        private async Task ChangeFavoriteStatusCommandAction(CentreItemModel item)
        {
            // Without the favourite-locations permission a tap does nothing: no loader, no
            // request, no message.
            if (!this.UserContext.HasPermissions(PantheonConstants.FavouriteLocations))
            {
                return;
            }

            this.ShowLoader();

            // Only an add gets a custom message, showing an ApiError as the location already being
            // a favourite; a removal uses the default messages.
            var errorMessage = !item.IsFavourite
                ? new Dictionary<ResponseStatus, string> { { ResponseStatus.ApiError, this.Translator[PantheonLabels.LocationAlreadyInFavouriteMessage] } }
                : null;

            // The item's current flag picks the call: a favourite is removed, any other centre is
            // added.
            ResponseData response = await ProcessRequest(() => item.IsFavourite
        ? _favouriteCentresRemoteService.RemoveCentreFromFavourites(item.CentreNumber)
        : _favouriteCentresRemoteService.AddCentreToFavourites(item.CentreNumber), errorMessage);

            if (response.IsSuccessful)
            {
                this._modified = true;
                // The flag flips only after success, and an unfavourited centre stays in Items
                // until the list is next loaded.
                item.IsFavourite = !item.IsFavourite;
                AnalyticsService.BookingLocationFavoriteTelemetry(item.IsFavourite, item.Name, item.CentreNumber);
            }

            // This runs after the flip, so it fires after a successful removal and also after a
            // failed add, when the flag is still false.
            if (item.IsFavourite == false)
            {
                await ToastService.HideAllWarningErrorMessages();
            }
            this.HideLoader();
        }

        /// <summary>
        /// Received the result of a changed centre favourite status <see cref="CentreDetailsViewModel" />.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        private void RefreshFavouriteNavigationOrigin(INavigationParameters navigationParameters)
        {
            // Both parameters must be present with the expected types, and a centre number that is
            // not in Items is ignored.
            if (navigationParameters.TryGetValue(NavigationParameterKeyConstants.SelectedCentreNumber, out int centreNumber) &&
                navigationParameters.TryGetValue(NavigationParameterKeyConstants.CentreIsFavourite, out bool isFavourite))
            {
                CentreItemModel updatedCentre = Items.FirstOrDefault(c => c.CentreNumber == centreNumber);
                if (updatedCentre != null)
                {
                    updatedCentre.IsFavourite = isFavourite;
                }
            }
        }
    }
}
