/*
 * Resolves map-centre locations and related map data by sending each request to either a Baidu or
 * a Google API service, chosen by the map provider value, and uses device geolocation for the
 * user's own position. Autocomplete, reverse geocoding and place lookup go through the
 * provider-specific service. The Baidu lookup first tries to reuse suggestions the caller already
 * holds from autocomplete, and only asks the service again if none match. The provider itself
 * comes from a remote maps service, with Google as the fallback when that call fails. The class
 * keeps only its readonly injected services, so its methods share no mutable state and need no
 * call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Models.Models.Baidu;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.GoogleApi;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Search;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;

namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <inheritdoc cref="ICentreLocationService"/>
    public sealed class CentreLocationService : ICentreLocationService
    {
        private readonly IGoogleApiService _googleApiService;
        private readonly IBaiduApiService _baiduApiService;
        private readonly IPermissionsService _permissionsService;
        private readonly ILocationEnabledService _locationEnabledService;
        private readonly IGeolocation _geopositionService;
        private readonly IMapsRemoteService _mapsRemoteService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CentreLocationService"/> class.
        /// </summary>
        /// <param name="googleApiService">An implementation of <see cref="IGoogleApiService"/>.</param>
        /// <param name="baiduApiService">An instance of <see cref="IBaiduApiService"/>.</param>
        /// <param name="permissionsService">An implementation of <see cref="IPermissionsService"/>.</param>
        /// <param name="locationEnabledService">An instance of <see cref="ILocationEnabledService"/>.</param>
        /// <param name="geopositionService">An implementation of <see cref="IGeolocation"/>.</param>
        /// <param name="mapsRemoteService">An instance of <see cref="IMapsRemoteService"/>.</param>
        public CentreLocationService(
            IGoogleApiService googleApiService,
            IBaiduApiService baiduApiService,
            IPermissionsService permissionsService,
            ILocationEnabledService locationEnabledService,
            IGeolocation geopositionService,
            IMapsRemoteService mapsRemoteService)
        {
            _googleApiService = googleApiService;
            _baiduApiService = baiduApiService;
            _permissionsService = permissionsService;
            _locationEnabledService = locationEnabledService;
            _geopositionService = geopositionService;
            _mapsRemoteService = mapsRemoteService;
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<BaseMapProviderAutoCompleteModel> GetAutoCompleteSuggestionsAsync(MapProvider provider, string query)
        {
            // Any provider other than Baidu or Google yields null, so callers must handle a null
            // model.
            BaseMapProviderAutoCompleteModel result = provider switch
            {
                MapProvider.Baidu => await _baiduApiService.RequestAutocomplete(query).ConfigureAwait(false),
                MapProvider.Google => await _googleApiService.RequestAutocomplete(query).ConfigureAwait(false),
                _ => null
            };
            return result;
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<CentreLocation> GetBaiduLocationAsync(string location, IEnumerable suggestions)
        {
            BaiduSuggestionsResponseModel response;
            // Suggestions arrive as a non-generic sequence; the cast gives null when it is null or
            // not a sequence of Baidu results, for example Google suggestions. The name must then
            // match exactly, using ordinal case-sensitive comparison.
            var singleSuggestion = (suggestions as IEnumerable<BaiduSuggestionResultModel>)?.FirstOrDefault(d => d.Name.Equals(location, StringComparison.Ordinal));
            if (singleSuggestion is null)
            {
                // With no cached match, a fresh autocomplete is run for the text, and its first
                // result is taken without checking its name.
                response = await _baiduApiService.RequestAutocomplete(location).ConfigureAwait(false);
                singleSuggestion = response?.Result?.FirstOrDefault();
            }
            // CentreName is the caller's text rather than the suggestion's own name. No suggestion
            // at all gives null.
            return singleSuggestion is null
                ? null
                : new CentreLocation(singleSuggestion.Location.Lat, singleSuggestion.Location.Lng) { CentreName = location };
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<string> GetFormattedAddressAsync(MapProvider forMapProvider, CentreLocation centreLocation)
        {
            // An unknown provider gives an empty string. For Google, only the first
            // reverse-geocoding result is used.
            var location = forMapProvider switch
            {
                MapProvider.Baidu => (await _baiduApiService.RequestReverseGeocoding(centreLocation).ConfigureAwait(false))?.Result.FormattedAddress,
                MapProvider.Google => (await _googleApiService.RequestReverseGeocoding(centreLocation).ConfigureAwait(false))?.Results?.FirstOrDefault()?.FormattedAddress,
                _ => string.Empty
            };
            // A null response or a missing address collapses to an empty string, so this method
            // never returns null.
            return location ?? string.Empty;
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<CentreLocation> GetGoogleLocationAsync(string location)
        {
            // The name is set before the lookup, so a non-null location is always returned. When
            // Google finds no candidates, Latitude and Longitude keep their initial values.
            var centreLocation = new CentreLocation
            {
                CentreName = location
            };
            var googlePlaceDetails = await _googleApiService.RequestAddressCoordinates(location).ConfigureAwait(false);
            if (googlePlaceDetails?.Candidates != null
                && googlePlaceDetails.Candidates.Any())
            {
                // Only the first candidate is used, even when several places match.
                var googleLocation = googlePlaceDetails.Candidates[0].Geometry.Location;
                centreLocation.Latitude = googleLocation.Lat;
                centreLocation.Longitude = googleLocation.Lng;
            }
            return centreLocation;
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<CentreLocation> GetLocationNearMeAsync(string permissionMessage)
        {
            var hasPermission = await _permissionsService.Request(SystemPermission.Location, permissionMessage);
            if (!hasPermission)
            {
                // A denied permission returns null before location settings are checked.
                return null;
            }
            if (!_locationEnabledService.IsLocationEnabled())
            {
                // The user is only offered the settings screen. Execution then goes on to the
                // position request without rechecking whether location was enabled.
                await _locationEnabledService.SuggestOpenLocationSettings(permissionMessage);
            }
            // Medium accuracy with a one-second timeout favours a fast answer over a precise one.
            var request = new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(1));
            var location = await _geopositionService.GetLocationAsync(request).ConfigureAwait(false);
            // The result carries coordinates only; CentreName is left unset.
            return location is null ? null : new CentreLocation(location.Latitude, location.Longitude);
        }

        /// <inheritdoc cref="ICentreLocationService"/>
        public async Task<MapProvider> GetMapProviderAsync(CancellationToken token = default)
        {
            var response = await _mapsRemoteService.GetMapProviderData(token).ConfigureAwait(false);
            // Any unsuccessful remote response falls back to Google instead of surfacing the
            // error.
            return response.IsSuccessful ? response.Data.Provider : MapProvider.Google;
        }
    }
}
