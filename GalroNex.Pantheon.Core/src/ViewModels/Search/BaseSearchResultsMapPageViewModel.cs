/*
 * Backs a map page of centre search results, taking its data and most of its callbacks from the
 * page that navigated here. InitializeAwareAsync copies the optional navigation parameters into
 * fields. On forward navigation, OnNavigatedToAsync then loads the centres' geo info, the map
 * provider and the user's location, one after another. The commands mostly forward to those
 * passed-in callbacks, wrapped in ShowLoader/HideLoader. The loader shown in the constructor stays
 * up until the map reports it is initialized, and derived classes supply the centre popup
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Maps;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Abstract base: a derived class must implement ShowCentreDetailsPopUp, which
    /// CentreSelectedCommand reaches, and UpdateDetailsInformationOnCentrePopUp.
    /// </summary>
    public abstract class BaseSearchResultsMapPageViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IMapsRemoteService _mapsRemoteService;
        /// <summary>
        /// Protected rather than private so that derived classes can call the centre service for
        /// their popups.
        /// </summary>
        protected readonly ICentreRemoteService CentreRemoteService;
        private readonly IPermissionsService _permissionsService;
        private readonly ILocationEnabledService _locationEnabledService;
        private readonly IGeolocation _geolocation;

        /// <summary>
        /// Set only from the ShowMoreItemsFetcher navigation parameter. ExecuteShowMoreCommand
        /// awaits it directly, so the parameter must be passed before ShowMoreCommand runs.
        /// </summary>
        protected Func<Task> _showMoreItemsFetcher;

        #endregion

        #region Properties

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SearchLoaderHelper _searchLoaderHelper;
        /// <summary>
        /// Starts as a fresh instance from the constructor and is replaced by the one passed in
        /// navigation parameters, if any. ExecuteShowMoreCommand toggles its IsShowMoreLoading
        /// flag.
        /// </summary>
        public SearchLoaderHelper SearchLoaderHelper
        {
            get => _searchLoaderHelper;
            set => _searchLoaderHelper = value;
        }

        /// <summary>
        /// The command supplied by the previous page. The bound OpenDetailsCommand does not run it
        /// directly: its own command, ExecuteOpenDetailsCommand, wraps a call to this one in the
        /// loader.
        /// </summary>
        private IAsyncCommand<CentreItemModel> _openDetailsCommandHelper;
        /// <summary>
        /// Backed by _openDetailsCommand, not by _openDetailsCommandHelper; the constructor points
        /// it at ExecuteOpenDetailsCommand.
        /// </summary>
        public IAsyncCommand<CentreItemModel> OpenDetailsCommand
        {
            get => _openDetailsCommand;
            set => _openDetailsCommand = value;
        }

        /// <summary>
        /// Callback from navigation parameters that searches around a location and returns the new
        /// starting point. SearchAgainCommand uses it.
        /// </summary>
        private Func<SearchLocation, Task<StartingPointDetails>> _searchSpecialCentreCommand;
        /// <summary>
        /// Passed-in command that ChangeFavoriteStatusCommand forwards to.
        /// </summary>
        private IAsyncCommand<CentreItemModel> _specialCentreCommand;

        private CentreLocation _centreLocationSelectedFromDistance;
        /// <summary>
        /// The geo entries for the map, with one entry kept per centre number (see
        /// ExecuteGetCentresGeoInfoCommand).
        /// </summary>
        private List<CentreGeoInfo> _geoLocationCentres;

        private ObservableRangeCollection<CentreItemModel> _listOfCentres;
        private MapProvider _mapProvider;
        private Position _cameraPosition;
        private CentreLocation _userLocation;
        private StartingPointDetails _searchStartingPoint;
        private string _locationCategoryName;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IAsyncCommand<CentreItemModel> _openDetailsCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand _centreSelectedCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IAsyncCommand _searchAgainCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _userLocationCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICommand _focusCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand _showMoreCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand _mapInitialized;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly IAsyncCommand<CentreItemModel> _viewCentreDetails;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ICommand _datanceTapCommand;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IAsyncCommand<CentreItemModel> _changeFavoriteStatusCommand;

        public IAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand
        {
            get => _changeFavoriteStatusCommand;
            set => _changeFavoriteStatusCommand = value;
        }
        public ICommand CentreSelectedCommand { get => _centreSelectedCommand; set => _centreSelectedCommand = value; }
        public IAsyncCommand SearchAgainCommand { get => _searchAgainCommand; set => _searchAgainCommand = value; }
        /// <summary>
        /// Uses SetProperty, so replacing the whole list notifies bindings; changing items inside
        /// the list does not.
        /// </summary>
        public List<CentreGeoInfo> GeoLocationCentres { get => _geoLocationCentres; set => SetProperty(ref _geoLocationCentres, value); }
        public IAsyncCommand UserLocationCommand => _userLocationCommand;
        public ICommand FocusCommand { get => _focusCommand; set => _focusCommand = value; }
        public IAsyncCommand ShowMoreCommand => _showMoreCommand;
        public ICommand MapInitialized => _mapInitialized;

        public IAsyncCommand<CentreItemModel> ViewCentreDetailsCommand => _viewCentreDetails;

        public ICommand DistanceTapCommand => _datanceTapCommand;

        /// <summary>
        /// Set when a distance is tapped (tappedCommand) or from navigation parameters.
        /// </summary>
        public CentreLocation CentreLocationSelectedFromDistance
        {
            get
            {
                return _centreLocationSelectedFromDistance;
            }
            set
            {
                SetProperty(ref _centreLocationSelectedFromDistance, value);
            }
        }

        /// <summary>
        /// ExecuteShowMoreCommand raises PropertyChanged for this property after the fetcher
        /// finishes, so bindings re-read it even when the same instance is kept.
        /// </summary>
        public ObservableRangeCollection<CentreItemModel> ListOfCentres
        {
            get { return _listOfCentres; }
            set { SetProperty(ref _listOfCentres, value); }
        }

        #endregion
        protected BaseSearchResultsMapPageViewModel(
            IBaseService baseService,
            IMapsRemoteService mapsRemoteService,
            IPermissionsService permissionsService,
            ILocationEnabledService locationEnabledService,
            IGeolocation geolocation,
            ICentreRemoteService centreRemoteService)
            : base(baseService)
        {
            // The loader stays visible until the view fires MapInitialized, and OnMapInitialized
            // hides it.
            ShowLoader();
            // Default provider, kept if ExecuteRequestMapProvider fails.
            _mapProvider = MapProvider.Google;
            _mapsRemoteService = mapsRemoteService;
            _permissionsService = permissionsService;
            _locationEnabledService = locationEnabledService;
            _geolocation = geolocation;
            CentreRemoteService = centreRemoteService;
            GeoLocationCentres = new List<CentreGeoInfo>();
            SearchLoaderHelper = new SearchLoaderHelper();
            OpenDetailsCommand = new CustomAsyncCommand<CentreItemModel>(ExecuteOpenDetailsCommand);
            _viewCentreDetails = new CustomAsyncCommand<CentreItemModel>(ExecuteViewCentreCommand);
            // The selected-centre id arrives as a string and is parsed to a centre number in
            // ExecuteCentreSelectedCommand.
            CentreSelectedCommand = new CustomAsyncCommand<string>(ExecuteCentreSelectedCommand);
            SearchAgainCommand = new CustomAsyncCommand(ExecuteSearchAgainCommand);
            _showMoreCommand = new CustomAsyncCommand(ExecuteShowMoreCommand);
            _userLocationCommand = new CustomAsyncCommand(ExecuteRequestLocationPermission);
            ChangeFavoriteStatusCommand = new CustomAsyncCommand<CentreItemModel>(ExecuteChangeFavoriteStatusCommand);
            // A plain synchronous Xamarin.Forms command: a distance tap only records the tapped
            // location.
            _datanceTapCommand = new Xamarin.Forms.Command<CentreLocation>(tappedCommand);
            _mapInitialized = new Xamarin.Forms.Command(OnMapInitialized);
        }

        /// <summary>
        /// Called with the number parsed in ExecuteCentreSelectedCommand.
        /// </summary>
        protected abstract Task ShowCentreDetailsPopUp(int centreNumber);

        /// <summary>
        /// Every parameter is optional. A missing key leaves its field as it was, so commands that
        /// rely on a passed callback only work if the caller supplied it.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters.TryGetValue(StandardNavigationParameters.SearchSpecialCentreCommand, out Func<SearchLocation, Task<StartingPointDetails>> searchSpecialCentreCommand))
            {
                _searchSpecialCentreCommand = searchSpecialCentreCommand;
            }

            if (navigationParameters.TryGetValue(StandardNavigationParameters.OpenDetailsCommand, out IAsyncCommand<CentreItemModel> openDetailsCommand))
            {
                _openDetailsCommandHelper = openDetailsCommand;
            }

            if (navigationParameters.TryGetValue(StandardNavigationParameters.ListOfCentres, out ObservableRangeCollection<CentreItemModel> listOfCentres))
            {
                ListOfCentres = listOfCentres;
            }

            if (navigationParameters.TryGetValue(StandardNavigationParameters.SpecialCentreCommand, out IAsyncCommand<CentreItemModel> specialCentreCommand))
            {
                _specialCentreCommand = specialCentreCommand;
            }

            if (navigationParameters.TryGetValue(StandardNavigationParameters.SearchStartingPoint, out StartingPointDetails searchStartingPoint))
            {
                SearchStartingPoint = searchStartingPoint;
            }

            // After the starting point: the map spans its viewport from the starting point to this centre.
            if (navigationParameters.TryGetValue(StandardNavigationParameters.CentreLocationSelectedFromDistance, out CentreLocation centreLocationSelectedFromDistance))
            {
                CentreLocationSelectedFromDistance = centreLocationSelectedFromDistance;
            }

            // Passed to GetCentresGeoInfo as the category filter.
            navigationParameters.TryGetValue(StandardNavigationParameters.LocationCategoryName, out _locationCategoryName);

            if (navigationParameters.TryGetValue(StandardNavigationParameters.ShowMoreItemsFetcher, out Func<Task> showMoreItemsFetcher))
            {
                _showMoreItemsFetcher = showMoreItemsFetcher;
            }

            if (navigationParameters.TryGetValue(StandardNavigationParameters.SearchLoaderHelper, out SearchLoaderHelper searchLoaderHelper))
            {
                SearchLoaderHelper = searchLoaderHelper;
            }
        }

        /// <summary>
        /// Shows more items by querying the server for the next page of results (if there are any)
        /// </summary>
        protected async Task ExecuteShowMoreCommand()
        {
            // IsShowMoreLoading stays true while the fetcher is running and is cleared only after
            // the await returns.
            SearchLoaderHelper.IsShowMoreLoading = true;

            await _showMoreItemsFetcher();

            SearchLoaderHelper.IsShowMoreLoading = false;

            OnPropertyChanged(nameof(ListOfCentres));
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Coming back from another page skips the reload and the base call. It only syncs a
            // favourite flag that the returning page may have passed.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                UpdateFavoriteStatus(navigationParameters);
            }
            else
            {
                await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
                // The three loads run one after another, so each one finishes before the next
                // starts.
                await ExecuteGetCentresGeoInfoCommand(cancellationToken);
                await ExecuteRequestMapProvider(cancellationToken);
                await ExecuteUpdateUserLocationCommand();
            }
        }

        /// <summary>
        /// Returns null instead of a NavigationSegment.
        /// </summary>
        public override NavigationSegment SaveState()
        {
            return null;
        }

        /// <summary>
        /// Both CentreNumber and IsFavorite must be present, otherwise nothing changes. For
        /// example, CentreNumber 42 with IsFavorite true sets IsFavourite on the first centre in
        /// the list numbered 42, and does nothing if no centre has that number.
        /// </summary>
        private void UpdateFavoriteStatus(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(StandardNavigationParameters.CentreNumber, out int centreNumber) &&
                navigationParameters.TryGetValue(StandardNavigationParameters.IsFavorite, out bool isFavorite))
            {
                var matchingCentre = _listOfCentres.FirstOrDefault(x => x.CentreNumber == centreNumber);
                if (matchingCentre != null)
                {
                    matchingCentre.IsFavourite = isFavorite;
                }
            }
        }

        private async Task ExecuteGetCentresGeoInfoCommand(CancellationToken cancellationToken = default)
        {
            // Unlike the map-provider request, this call is not wrapped in ProcessRequest. On
            // failure GeoLocationCentres keeps its previous value, which is the empty list from
            // the constructor on first load.
            var centreGeoInfo = await CentreRemoteService.GetCentresGeoInfo(_locationCategoryName, cancellationToken);

            if (centreGeoInfo.IsSuccessful)
            {
                // Removes duplicates by centre number and keeps the first entry of each group, in
                // order of first appearance. For example, entries numbered 5, 7, 5 become the
                // first 5 entry and then the 7 entry.
                GeoLocationCentres = centreGeoInfo.Data
                            .GroupBy(g => g.CentreNumber)
                            .Select(s => s.First()).ToList();
            }
        }

        private async Task ExecuteRequestMapProvider(CancellationToken cancellationToken = default)
        {
            // Goes through the base ProcessRequest wrapper. On failure MapProvider keeps its
            // current value, Google at first.
            var result = await ProcessRequest(
                async () => await _mapsRemoteService.GetMapProviderData(cancellationToken));

            if (result.IsSuccessful)
            {
                MapProvider = result.Data.Provider;
            }
        }

        private async Task ExecuteRequestLocationData()
        {
            // If no location comes back, UserLocation keeps its previous value.
            var location = await _geolocation.GetLocationAsync();
            if (location != null)
            {
                UserLocation = new CentreLocation(location.Latitude, location.Longitude);
            }
        }

        private async Task ExecuteSearchAgainCommand()
        {
            // Shown before the search and hidden in the finally block below.
            ShowLoader();
            // Searches around the current camera centre. Coordinates are narrowed from double to
            // float, so some precision is lost. Throws if no SearchSpecialCentreCommand parameter
            // was passed. The finally still hides the loader.
            try
            {
                SearchStartingPoint = await _searchSpecialCentreCommand(new SearchLocation((float)CameraPosition.Latitude, (float)CameraPosition.Longitude));
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Only ExecuteRequestMapProvider sets it, through the private setter.
        /// </summary>
        public MapProvider MapProvider
        {
            get { return _mapProvider; }
            private set { SetProperty(ref _mapProvider, value); }
        }

        /// <summary>
        /// Public setter, so the view can keep it in step with the map camera. SearchAgainCommand
        /// searches around this position.
        /// </summary>
        public Position CameraPosition
        {
            get { return _cameraPosition; }
            set { SetProperty(ref _cameraPosition, value); }
        }

        public CentreLocation UserLocation
        {
            // Changed only by ExecuteRequestLocationData, and only when a non-null location is
            // returned.
            get { return _userLocation; }
            private set { SetProperty(ref _userLocation, value); }
        }

        /// <summary>
        /// Set from navigation parameters and replaced by each SearchAgainCommand result.
        /// </summary>
        public StartingPointDetails SearchStartingPoint
        {
            get { return _searchStartingPoint; }
            set { SetProperty(ref _searchStartingPoint, value); }
        }

        private async Task ExecuteUpdateUserLocationCommand()
        {
            // Only checks the permission and the location switch, it never prompts. Prompting
            // happens through UserLocationCommand.
            var locationPermissionGranted = await _permissionsService.HasPermission(SystemPermission.Location);
            // Needs both the permission and the device location switch to be on. If either is
            // missing, UserLocation is left unchanged.
            if (locationPermissionGranted && _locationEnabledService.IsLocationEnabled())
            {
                await ExecuteRequestLocationData();
            }
        }

        /// <summary>
        /// Runs for UserLocationCommand. It asks for the permission, using the translated
        /// LocationMsg text as the explanation. The location is fetched only if the permission is
        /// granted and location is switched on.
        /// </summary>
        private async Task ExecuteRequestLocationPermission()
        {
            var requestLocation = Translator[TranslationConsts.LocationMsg];
            var status = await _permissionsService.Request(SystemPermission.Location, requestLocation);

            if (status)
            {
                // If location is turned off, this only suggests the settings and stops: no
                // location is fetched and FocusCommand is not run.
                if (!_locationEnabledService.IsLocationEnabled())
                {
                    await _locationEnabledService.SuggestOpenLocationSettings(requestLocation);
                }
                else
                {
                    await ExecuteRequestLocationData();
                    // Runs after ExecuteRequestLocationData, so UserLocation is already updated.
                    // The view assigns FocusCommand, and if it is not set the call is skipped.
                    FocusCommand?.Execute(null);
                }
            }
        }

        /// <summary>
        /// The map reports readiness here, which ends the loader started in the constructor.
        /// </summary>
        private void OnMapInitialized()
        {
            HideLoader();
        }

        /// <summary>
        /// Opens the details page with only the centre number. When the user comes back,
        /// OnNavigatedToAsync reads CentreNumber and IsFavorite from the back parameters.
        /// </summary>
        private async Task ExecuteViewCentreCommand(CentreItemModel centre)
        {
            var navigationParameters = new NavigationParameters
            {
                [StandardNavigationParameters.CentreNumber] = centre.CentreNumber
            };

            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(navigationParameters);
        }

        protected abstract Task<CentreItemModel> UpdateDetailsInformationOnCentrePopUp(int centreNumber);

        /// <summary>
        /// Ids that are not numbers are ignored. For example, "12" shows the popup for centre 12,
        /// while "abc" does nothing.
        /// </summary>
        private async Task ExecuteCentreSelectedCommand(string id)
        {
            if (int.TryParse(id, out var centreNumber))
            {
                await ShowCentreDetailsPopUp(centreNumber);
            }
        }

        /// <summary>
        /// The try/finally hides the loader even if the passed-in command throws.
        /// </summary>
        private async Task ExecuteOpenDetailsCommand(CentreItemModel viewModel)
        {
            ShowLoader();
            try
            {
                await _openDetailsCommandHelper.ExecuteAsync(viewModel);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Changing the favourite is handed to the _specialCentreCommand passed in navigation
        /// parameters, with the loader shown around it.
        /// </summary>
        private async Task ExecuteChangeFavoriteStatusCommand(CentreItemModel viewModel)
        {
            ShowLoader();
            try
            {
                await _specialCentreCommand.ExecuteAsync(viewModel);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Only records the tapped location. Because the property uses SetProperty, bindings are
        /// notified so the map can adjust to it.
        /// </summary>
        private void tappedCommand(CentreLocation tappedLocation)
        {
            CentreLocationSelectedFromDistance = tappedLocation;
        }
    }
}
