/*
 * Backs a map page for a single centre. On initialization it reads the centre from the navigation
 * parameters to set the title and coordinates, and shows a loader that the MapInitialized command
 * later hides. On each navigation to the page it fetches the map provider from the remote service
 * and, if location is already allowed and switched on, reads the user's position. The directions
 * command loads the directions providers on first use, then picks a native provider, a web link or
 * an action sheet according to the map provider. The user-location command asks for permission,
 * points to settings when location is off, and otherwise updates the position and runs
 * FocusCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Essentials = Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common;

namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    public sealed class CentreDetailsMapPageViewModel : BaseViewModel
    {
        #region Private - Fields
        private readonly Services.IDirectionsService _directionsService;
        private readonly IDialogService _dialogService;
        private readonly IMapsRemoteService _mapRemoteService;
        private readonly IPermissionsService _permissionsService;
        private readonly Services.ILocationEnabledService _locationEnabledService;
        private readonly Essentials.ILauncher _launcher;
        private readonly Essentials.IGeolocation _geolocation;

        private List<DirectionsProvider> _directionsProviders;
        private CentreLocation _centreLocation;
        private CentreLocation _userLocation;
        /// <summary>
        /// Stays Unknown until GetMapProvider succeeds; while Unknown, the directions command
        /// builds a request but opens nothing, since only the Google and Baidu branches act.
        /// </summary>
        private MapProvider _mapProvider = MapProvider.Unknown;

        private readonly IAsyncCommand _getDirectionsCommand;
        private readonly IAsyncCommand _userLocationCommand;
        /// <summary>
        /// Assigned from outside through the public setter; when it is null, the user-location
        /// command updates the position without focusing.
        /// </summary>
        private ICommand _focusCommand;
        private readonly ICommand _mapInitialized;
        #endregion

        #region Public - Constructors
        public CentreDetailsMapPageViewModel(IBaseService baseService, Services.IDirectionsService directionsService, IDialogService dialogService, IMapsRemoteService mapsRemoteService, IPermissionsService permissionsService, Services.ILocationEnabledService locationEnabledService, Essentials.ILauncher launcher, Essentials.IGeolocation geolocation) : base(baseService)
        {
            _directionsService = directionsService;
            _dialogService = dialogService;
            _mapRemoteService = mapsRemoteService;
            _permissionsService = permissionsService;
            _locationEnabledService = locationEnabledService;
            _launcher = launcher;
            _geolocation = geolocation;

            _getDirectionsCommand = new CustomAsyncCommand(OnGetDirectionsExecuteAsync);
            _userLocationCommand = new CustomAsyncCommand(OnUserLocationExecuteAsync);
            // Hides the loader shown in InitializeAwareAsync, passing the same false flag that was
            // used to show it.
            _mapInitialized = new Command(() => HideLoader(false));
        }
        #endregion

        #region Public - Properties
        public IAsyncCommand GetDirectionsCommand => _getDirectionsCommand;
        public IAsyncCommand UserLocationCommand => _userLocationCommand;
        public ICommand FocusCommand { get => _focusCommand; set => _focusCommand = value; }
        public ICommand MapInitialized => _mapInitialized;

        public CentreLocation CentreLocation { get => _centreLocation; private set => SetProperty(ref _centreLocation, value); }
        public CentreLocation UserLocation { get => _userLocation; private set => SetProperty(ref _userLocation, value); }
        public List<DirectionsProvider> DirectionsProviders { get => _directionsProviders; private set => SetProperty(ref _directionsProviders, value); }
        public MapProvider MapProvider { get => _mapProvider; private set => SetProperty(ref _mapProvider, value); }
        #endregion

        #region Public - Override Methods
        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            ShowLoader(false);

            // Without a centre parameter, the title and CentreLocation keep their previous values.
            if (navigationParameters.TryGetValue(ApplicationConstants.Centre, out Centre dataObject))
            {
                // The upper-casing uses the translator's current culture, so the title follows the
                // app language rather than the device culture.
                Title = dataObject.Name.ToUpper(Translator.CurrentCultureInfo);
                CentreLocation = new CentreLocation(dataObject.Latitude, dataObject.Longitude);
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Runs on every navigation to the page; a failed response leaves the last known
            // provider in place.
            await GetMapProvider(cancellationToken);
            // This only checks an existing grant and the location switch and never prompts; the
            // prompt happens only when the user taps the location command.
            await HasPermission();
        }
        #endregion

        #region Private - Methods

        private async Task InitializeDirectionsProviders()
        {
            DirectionsProviders = (await _directionsService.GetProviders()).ToList();
        }

        private async Task GetMapProvider(CancellationToken cancellationToken = default)
        {
            // ProcessRequest wraps the remote call, and only a successful response changes
            // MapProvider.
            var response = await ProcessRequest<MapProviderData>(() => _mapRemoteService.GetMapProviderData(cancellationToken));

            if (response.IsSuccessful)
            {
                MapProvider = response.Data.Provider;
            }
        }

        private async Task OnGetDirectionsExecuteAsync()
        {
            // The providers are loaded only on the first tap. After that the cached list is
            // reused, even when it is empty.
            if (DirectionsProviders == null)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                {
                    await InitializeDirectionsProviders();
                });
            }

            // The page title, which is the upper-cased centre name, is used as the destination
            // label.
            var request = new DirectionsRequest(Title, CentreLocation.Latitude, CentreLocation.Longitude);

            if (_mapProvider == MapProvider.Google)
            {
                // Under Google, the first provider whose own MapProvider is Google is used.
                // Without one, a translated URL template is filled with the centre's latitude and
                // longitude strings and opened through the launcher.
                if (DirectionsProviders.Exists(provider => provider.MapProvider == MapProvider.Google))
                {
                    var gmsProvider = DirectionsProviders.First(provider => provider.MapProvider == MapProvider.Google);
                    // Fire-and-forget, so the command completes before the provider's directions
                    // call finishes, and that call's outcome is not observed here.
                    DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                    {
                        await gmsProvider.GetDirectionsFunc(request);
                    });
                }
                else
                {
                    var webUri = string.Format(Translator["WebDirectionsTag"], CentreLocation.LatitudeString, CentreLocation.LongitudeString);
                    await _launcher.OpenAsync(webUri);
                }
            }
            else if (_mapProvider == MapProvider.Baidu)
            {
                // Under Baidu, the choice depends only on the count: none opens a web link, one is
                // used directly whatever its MapProvider, and two or more are offered in an action
                // sheet.
                if (DirectionsProviders.Count == 0)
                {
                    var webUri = string.Format(Translator["WebHereTag"], CentreLocation.LatitudeString, CentreLocation.LongitudeString);
                    await _launcher.OpenAsync(webUri);
                }
                else if (DirectionsProviders.Count == 1)
                {
                    DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                    {
                        await DirectionsProviders.First().GetDirectionsFunc(request);
                    });
                }
                else
                {
                    // The labels are built in the same order as DirectionsProviders, which lets
                    // the chosen label be mapped back to a provider by index. For example, with
                    // three providers the sheet shows three translated names, and picking the
                    // second runs DirectionsProviders[1].
                    string OnActionsProviderMapper(DirectionsProvider provider) => Translator[provider.TranslationKey];
                    var actionsProvider = DirectionsProviders
                        .Select(OnActionsProviderMapper).ToArray();
                    DeviceExtensions.InvokeOnMainThreadAndForget(async () =>
                    {
                        var action = await _dialogService.DisplayActionSheetAsync(null, Translator[TranslationTag.Cancel], null, actionsProvider);

                        // Dismissing the sheet yields an empty result or the Cancel label, and
                        // then nothing is launched.
                        if (!string.IsNullOrEmpty(action) && !action.Equals(Translator[TranslationTag.Cancel]))
                        {
                            // If two providers share the same translated label, the first matching
                            // index wins.
                            var index = Xamarin.Forms.Internals.EnumerableExtensions.IndexOf(actionsProvider, x => x.Equals(action));
                            var provider = DirectionsProviders[index];
                            await provider.GetDirectionsFunc(request);
                        }
                    });
                }
            }
        }

        private async Task OnUserLocationExecuteAsync()
        {
            var message = Translator[TranslationTag.LocationPermissionMessage];
            // Shows the translated message with the request. A refusal ends the command with no
            // further prompt.
            var requestPermission = await _permissionsService.Request(SystemPermission.Location, message);

            if (requestPermission)
            {
                if (!_locationEnabledService.IsLocationEnabled())
                {
                    // Permission is granted but location services are off, so the user is pointed
                    // to settings and no position is read.
                    await _locationEnabledService.SuggestOpenLocationSettings(message);
                }
                else
                {
                    await UpdateUserLocationAsync();
                    // Focus runs even when no position was obtained, in which case it uses the
                    // previous UserLocation.
                    FocusCommand?.Execute(null);
                }
            }
        }

        private async Task HasPermission()
        {
            // Because of short-circuit evaluation, the location switch is checked only after the
            // permission check passes.
            if (await _permissionsService.HasPermission(SystemPermission.Location) && _locationEnabledService.IsLocationEnabled())
            {
                await UpdateUserLocationAsync();
            }
        }

        private async Task UpdateUserLocationAsync()
        {
            var userLocation = await _geolocation.GetLocationAsync();

            // A null reading leaves the previous UserLocation unchanged instead of clearing it.
            if (userLocation != null)
            {
                UserLocation = new CentreLocation(userLocation.Latitude, userLocation.Longitude);
            }
        }
        #endregion
    }
}
