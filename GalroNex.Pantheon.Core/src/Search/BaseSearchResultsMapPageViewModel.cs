/*
 * Drives a map page of centre search results. The page that opens it passes, as navigation
 * parameters, the centre list, the starting point, the search term, a loader helper and callbacks
 * for location updates, opening a centre, toggling favourites and fetching more items. On forward
 * navigation it loads geo info for the search term, asks the maps service for the provider, and
 * reads the user's position only if location permission was already granted. Most commands forward
 * to those stored callbacks and wrap them in the loader. Subclasses supply the popup shown when a
 * pin is tapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Search.CentreDetails;
using GalroNex.Pantheon.Core.Search.Services;
using GalroNex.Pantheon.Core.ViewModels;
using GalroNex.Pantheon.Core.ViewModels.Search.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Maps;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace GalroNex.Pantheon.Core.Search
{
    /// <summary>
    /// Abstract, so each concrete map page must implement ShowCentreDetailsPopUp and
    /// UpdateDetailsInformationOnCentrePopUp.
    /// </summary>
    public abstract class BaseSearchResultsMapPageViewModel : BaseViewModel
    {
        #region Fields

        private readonly IMapsRemoteService                 _mapsRemoteService;
        private readonly IPermissionsService                _permissionsService;
        private readonly ILocationEnabledService            _locationEnabledService;
        private readonly IGeolocation                       _geoLocation;
        /// <summary>
        /// Protected so that subclasses can query centres for their popups with the same service
        /// used for geo info.
        /// </summary>
        protected readonly ICentreRemoteService             CentreRemoteService;

        /// <summary>
        /// Supplied by the caller through navigation parameters and awaited by
        /// ExecuteShowMoreCommand.
        /// </summary>
        protected Func<Task>                                _showMoreItemsFetcher;

        private IAsyncCommand<CentreItemModel>              _centreSelectedFromListCommand;
        /// <summary>
        /// Turns a map position into a new search starting point; OnActivateSearch calls it with
        /// the camera centre.
        /// </summary>
        private Func<SearchLocation, Task<StartingPointDetails>> _locationUpdatedCommand;
        private IAsyncCommand<CentreItemModel>              _favouriteCentresCommand;

        /// <summary>
        /// Set either from the CentreLocationDistance navigation parameter or by
        /// DistanceTapCommand.
        /// </summary>
        private CentreLocation                                  _centreLocationSelectedFromDistance;
        private List<CentreGeoInfo>                             _geoLocationCentres;
        private ObservableRangeCollection<CentreItemModel>      _centres;

        /// <summary>
        /// Starts as GoogleMaps and is replaced only when the provider request succeeds.
        /// </summary>
        private MapProvider                                     _mapProvider = MapProvider.GoogleMaps;

        private Position                                        _cameraPosition;
        private CentreLocation                                  _userLocation;

        private StartingPointDetails                            _searchStartingPoint;
        private string                                          _searchTerm;

        #endregion

        #region Constructor

        protected BaseSearchResultsMapPageViewModel(IBaseService            baseService,
                                                    IMapsRemoteService      mapsRemoteService,
                                                    IPermissionsService     permissionsService,
                                                    ILocationEnabledService locationEnabledService,
                                                    IGeolocation            geolocation,
                                                    ICentreRemoteService    centreRemoteService)
            : base(baseService)
        {
            // The loader stays up until MapInitialized fires or a command's finally block hides
            // it.
            ShowLoader();
            _mapsRemoteService          = mapsRemoteService;
            _permissionsService         = permissionsService;
            _locationEnabledService     = locationEnabledService;
            _geoLocation                = geolocation;
            CentreRemoteService         = centreRemoteService;

            // Starts as an empty list, so bindings see a collection before LoadGeocentresAsync
            // replaces it.
            GeoLocationCentres = new List<CentreGeoInfo>();
            // Default helper; InitializeAwareAsync replaces it if the caller passes one, so both
            // pages share the same loading flags.
            SearchLoaderHelper = new SearchLoaderHelper();
            
            OpenDetailsCommand                  = new CustomAsyncCommand<CentreItemModel>(
                                                            OnOpenDetails);
            ViewCentreDetailsCommand            = new CustomAsyncCommand<CentreItemModel>(
                                                            ViewCentreDetailsAsync);
            CentreSelectedCommand               = new CustomAsyncCommand<string>(
                                                            OnCentreClickedAsync);
            SearchAgainCommand                  = new CustomAsyncCommand(
                                                            OnActivateSearch);
            ShowMoreCommand                     = new CustomAsyncCommand(
                                                            ExecuteShowMoreCommand);
            UserLocationCommand                 = new CustomAsyncCommand(
                                                            ExecuteUserLocationCommand);
            ChangeFavoriteStatusCommand         = new CustomAsyncCommand<CentreItemModel>(
                                                            OnChangeFavoriteStatusCommand);
            DistanceTapCommand                  = new Command<CentreLocation>(DistanceTapCommandExecute);
            MapInitialized                      = new Command(MapInitializedExecute);
        }

        #endregion

        #region Public Properties

        public SearchLoaderHelper SearchLoaderHelper { get; set; }

        public IAsyncCommand<CentreItemModel> OpenDetailsCommand { get; set; }

        public ICommand CentreSelectedCommand { get; set; }

        public IAsyncCommand SearchAgainCommand { get; set; }

        public IAsyncCommand UserLocationCommand { get; }

        /// <summary>
        /// Not assigned in this class; it is invoked with a null-conditional call after locating
        /// the user, so a view may leave it unset.
        /// </summary>
        public ICommand FocusCommand { get; set; }

        public IAsyncCommand ShowMoreCommand { get; }

        public ICommand MapInitialized { get; }

        public IAsyncCommand<CentreItemModel> ViewCentreDetailsCommand { get; }

        public Command<CentreLocation> DistanceTapCommand { get; }

        public CentreLocation CentreLocationSelectedFromDistance
        {
            get => _centreLocationSelectedFromDistance;
            set => SetProperty(ref _centreLocationSelectedFromDistance, value);
        }

        public IAsyncCommand<CentreItemModel> ChangeFavoriteStatusCommand { get; set; }

        public List<CentreGeoInfo> GeoLocationCentres
        {
            get => _geoLocationCentres;
            set => SetProperty(ref _geoLocationCentres, value);
        }

        public ObservableRangeCollection<CentreItemModel> ListOfCentres
        {
            get => _centres;
            set => SetProperty(ref _centres, value);
        }

        public StartingPointDetails SearchStartingPoint
        {
            get => _searchStartingPoint;
            set => SetProperty(ref _searchStartingPoint, value);
        }

        public MapProvider MapProvider
        {
            get => _mapProvider;
            private set => SetProperty(ref _mapProvider, value);
        }

        /// <summary>
        /// Kept in sync with the map camera; OnActivateSearch reads it to search around the area
        /// being viewed.
        /// </summary>
        public Position CameraPosition
        {
            get => _cameraPosition;
            set => SetProperty(ref _cameraPosition, value);
        }

        public CentreLocation UserLocation
        {
            get => _userLocation;
            private set => SetProperty(ref _userLocation, value);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each key is optional. A missing key leaves the matching field or property as it was,
        /// which is null or the constructor default. The commands that forward to the stored
        /// callbacks rely on this method having run first.
        /// </summary>
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);
            
            if (navigationParameters.TryGetValue(NavigationParameterKeys.CentreLocationDistance, out CentreLocation location))
            {
                CentreLocationSelectedFromDistance = location;
            }

            if (navigationParameters.TryGetValue(NavigationParameterKeys.LocationUpdateCommand, out Func<SearchLocation, Task<StartingPointDetails>> onLocationChanged))
            {
                _locationUpdatedCommand = onLocationChanged;
            }

            if (navigationParameters.TryGetValue(NavigationParameterKeys.OpenCentreCommand, out IAsyncCommand<CentreItemModel> command))
            {
                _centreSelectedFromListCommand = command;
            }
            if (navigationParameters.TryGetValue(NavigationParameterKeys.Centres, out ObservableRangeCollection<CentreItemModel> centres))
            {
                ListOfCentres = centres;
            }
            if (navigationParameters.TryGetValue(NavigationParameterKeys.FavouriteCentresCommand, out IAsyncCommand<CentreItemModel> favouriteCommand))
            {
                _favouriteCentresCommand = favouriteCommand;
            }
            if (navigationParameters.TryGetValue(NavigationParameterKeys.SearchStartingPoint, out StartingPointDetails startingPointDetails))
            {
                SearchStartingPoint = startingPointDetails;
            }

            // Written through an out argument, so _searchTerm is reassigned on every call, not
            // only when the key is present. LoadGeocentresAsync later passes it to
            // GetCentresGeoInfo.
            navigationParameters.TryGetValue(NavigationParameterKeys.SearchTerm, out _searchTerm);
            if (navigationParameters.TryGetValue(NavigationParameterKeys.ShowMoreItemsFetcher, out Func<Task> showMoreItemsFetcher))
            {
                _showMoreItemsFetcher = showMoreItemsFetcher;
            }
            if (navigationParameters.TryGetValue(NavigationParameterKeys.CentreLoadHelper, out SearchLoaderHelper searchLoaderHelper))
            {
                SearchLoaderHelper = searchLoaderHelper;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Coming back from another page skips every reload. Only the favourite flag that the
            // returning page reported is applied, so the list and map keep their state.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                HandleFavoriteBack(navigationParameters);
                return;
            }

            // The steps run in sequence: geo info, then map provider, then the user's position.
            // Each awaits the previous one.
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            await LoadGeocentresAsync(cancellationToken);
            await PopulateMapProviderAsync(cancellationToken);
            await DetermineUserLocationIfPermittedAsync();
        }

        public override NavigationSegment SaveState()
        {
            // Returns null, so this page contributes no navigation segment to saved state.
            return null;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Sets the helper's IsShowMoreLoading flag around the caller's fetcher, so the view can
        /// show a loading state while more centres are appended.
        /// </summary>
        protected async Task ExecuteShowMoreCommand()
        {
            SearchLoaderHelper.IsShowMoreLoading = true;
            await _showMoreItemsFetcher();
            SearchLoaderHelper.IsShowMoreLoading = false;
            OnPropertyChanged("Centres");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Needs both the centre number and the favourite flag. Only the first centre with a
        /// matching number is updated, and an unknown number changes nothing. For example,
        /// CentreNumberFavorite 42 with IsFavourite true sets IsFavourite on the first item whose
        /// CentreNumber is 42.
        /// </summary>
        private void HandleFavoriteBack(INavigationParameters navigationParameters)
        {
            if (navigationParameters.TryGetValue(NavigationParameterKeys.CentreNumberFavorite, out int centreNumber) &&
                navigationParameters.TryGetValue(NavigationParameterKeys.IsFavourite, out bool isFavourite))
            {
                var centre = _centres.FirstOrDefault(c => c.CentreNumber == centreNumber);
                if (centre != null)
                    centre.IsFavourite = isFavourite;
            }
        }

        /// <summary>
        /// Delegates to the open-centre command passed in by the caller. The finally block hides
        /// the loader even if that command throws.
        /// </summary>
        private async Task OnOpenDetails(CentreItemModel item)
        {
            try
            {
                ShowLoader();
                await _centreSelectedFromListCommand.ExecuteAsync(item);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Passes the tapped centre's number under the CentreNumberFavorite key to the details
        /// page.
        /// </summary>
        private async Task ViewCentreDetailsAsync(CentreItemModel arg)
        {
            var navigationParameters = new NavigationParameters
            {
                [NavigationParameterKeys.CentreNumberFavorite] = arg.CentreNumber,
            };

            await NavigationService.NavigateAsync<CentreDetailsPageViewModel>(navigationParameters);
        }
        
        /// <summary>
        /// Pin identifiers arrive as strings. "17" opens the subclass popup for centre 17, while
        /// text that does not parse as an int completes without action.
        /// </summary>
        private Task OnCentreClickedAsync(string centreId)
        {
            if (int.TryParse(centreId, out var centreNumber))
                return ShowCentreDetailsPopUp(centreNumber);
            return Task.CompletedTask;
        }

        #region Load Methods

        private async Task PopulateMapProviderAsync(CancellationToken cancellationToken)
        {
            // The call goes through ProcessRequest. On an unsuccessful response MapProvider keeps
            // its current value, GoogleMaps on first load.
            var responseData = await ProcessRequest(() => _mapsRemoteService.GetMapProviderData(cancellationToken));
            if (responseData.IsSuccessful)
                MapProvider = responseData.Data.Provider;
        }

        private async Task LoadGeocentresAsync(CancellationToken cancellationToken = default)
        {
            var response = await CentreRemoteService.GetCentresGeoInfo(_searchTerm, cancellationToken);
            // Requires a successful response with non-null Data. Entries are grouped by
            // CentreNumber and the first of each group is kept. For example, numbers 5, 5, 7 yield
            // two entries: the first 5 and 7.
            if (response is {IsSuccessful: true, Data: { }})
                GeoLocationCentres = response.Data.GroupBy(c => c.CentreNumber).Select(i => i.First()).ToList();
        }

        private async Task DetermineUserLocationAsync()
        {
            // If no location is returned, UserLocation keeps its previous value.
            var location = await _geoLocation.GetLocationAsync();
            if (location != null)
                UserLocation = new CentreLocation(location.Latitude, location.Longitude);
        }

        #endregion Load Methods

        #region Permissions and LocationEnabled

        /// <summary>
        /// Reads the current permission without asking for it, so opening the page never shows a
        /// permission prompt. The position is fetched only if the user already allowed it and
        /// location is switched on.
        /// </summary>
        private async Task DetermineUserLocationIfPermittedAsync()
        {
            var permissionHasBeenGranted = await _permissionsService.HasPermission(SystemPermission.Location);
            if (permissionHasBeenGranted && _locationEnabledService.IsLocationEnabled())
                await DetermineUserLocationAsync();
        }

        /// <summary>
        /// Unlike the passive check, this one asks for permission, with the translated text as the
        /// prompt. A refusal ends the command. If permission is granted but location is switched
        /// off, it only offers the settings. Otherwise it reads the position and then asks the view
        /// to focus.
        /// </summary>
        private async Task ExecuteUserLocationCommand()
        {
            var text = Translator["SearchMap_UseMyCurrentLocation"];

            var permissionAccepted = await _permissionsService.Request(SystemPermission.Location, text);
            if (permissionAccepted)
            {
                // if permission was accepted and no location -> suggest location settings
                if (_locationEnabledService.IsLocationEnabled() == false)
                {
                    await _locationEnabledService.SuggestOpenLocationSettings(text);
                }
                else
                {
                    await DetermineUserLocationAsync();

                    FocusCommand?.Execute(null);
                }
            }
        }

        #endregion

        #endregion

        private async Task OnActivateSearch()
        {
            ShowLoader();
            try
            {
                // The camera's double coordinates are cast to float for SearchLocation. The
                // returned details replace SearchStartingPoint, which the caller's callback
                // computes for the new area.
                SearchStartingPoint = await _locationUpdatedCommand(new SearchLocation((float)CameraPosition.Latitude, (float)CameraPosition.Longitude));
            }
            finally
            {
                // Runs even if the callback throws, so the loader never stays visible after a
                // failed search.
                HideLoader();
            }
        }

        /// <summary>
        /// Called by OnCentreClickedAsync with the parsed pin number; each subclass decides how the
        /// popup is shown.
        /// </summary>
        protected abstract Task ShowCentreDetailsPopUp(int centreNumber);
        protected abstract Task<CentreItemModel> UpdateDetailsInformationOnCentrePopUp(int centreNumber);

        /// <summary>
        /// Records the location whose distance was tapped, through the same property the
        /// CentreLocationDistance parameter sets.
        /// </summary>
        private void DistanceTapCommandExecute(CentreLocation obj)
        {
            CentreLocationSelectedFromDistance  = obj;
        }

        /// <summary>
        /// Favourite changes are delegated to the caller's command. The loader is hidden in finally
        /// whatever that command does.
        /// </summary>
        private async Task OnChangeFavoriteStatusCommand(CentreItemModel arg)
        {
            try
            {
                ShowLoader();
                await _favouriteCentresCommand.ExecuteAsync(arg);
            }
            finally
            {
                HideLoader();
            }
        }

        /// <summary>
        /// Hides the loader that the constructor showed, once the view reports that the map is
        /// ready.
        /// </summary>
        private void MapInitializedExecute()
        {
            HideLoader();
        }
    }
}
