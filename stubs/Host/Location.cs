// Part of the host stand-in for the phone/Android head: the phone's location switch and its map apps.
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Maps;
using Xamarin.Essentials;

namespace Host
{
    /// <summary>The location switch; the suggestion asks the user as the head does and records opening the settings.</summary>
    public sealed class LocationEnabledService : ILocationEnabledService
    {
        readonly IDialogService _dialogService;
        readonly ITranslator _translator;

        public LocationEnabledService(IDialogService dialogService, ITranslator translator)
        {
            _dialogService = dialogService;
            _translator = translator;
        }

        /// <summary>Whether the phone's location is on.</summary>
        public static bool IsOn { get; set; } = true;

        /// <summary>How often the location settings were opened.</summary>
        public static int SettingsOpened { get; private set; }

        public bool IsLocationEnabled() => IsOn;

        public async Task SuggestOpenLocationSettings(string message)
        {
            if (await _dialogService.DisplayAlertAsync(_translator["PERMISSIONS.DIALOG.TITLE"], message,
                    _translator.Translate("PERMISSIONS.DIALOG.SETTINGS"), _translator.Translate("PERMISSIONS.DIALOG.CANCEL")))
                SettingsOpened++;
        }
    }

    /// <summary>The map apps on the phone that can give directions; opening one is recorded in Launcher.Opened.</summary>
    public sealed class DirectionsService : IDirectionsService
    {
        public static bool HasGoogleMaps { get; set; } = true;

        public static bool HasBaiduMaps { get; set; }

        public Task<IEnumerable<DirectionsProvider>> GetProviders()
        {
            var providers = new List<DirectionsProvider>();
            if (HasGoogleMaps)
                providers.Add(new DirectionsProvider(MapProvider.Google, request => Launcher.OpenAsync(
                    "https://www.google.com/maps/dir/?api=1&destination=" + request.Location.LatitudeString + "," + request.Location.LongitudeString)));
            if (HasBaiduMaps)
                providers.Add(new DirectionsProvider(MapProvider.Baidu, request => Launcher.OpenAsync(
                    "baidumap://map/direction?destination=" + request.Location.LatitudeString + "," + request.Location.LongitudeString + "&mode=driving&coord_type=wgs84")));
            return Task.FromResult<IEnumerable<DirectionsProvider>>(providers);
        }
    }
}
