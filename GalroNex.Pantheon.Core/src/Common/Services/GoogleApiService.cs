/*
 * Wraps three Google lookups, autocomplete, place details and reverse geocoding, over one
 * HttpClient. Each method fills a URL template with its arguments and the API key from the
 * platform configuration, sends a GET and deserializes the body with Newtonsoft.Json. Any
 * exception is swallowed and returned as null. SetClient swaps the client used by later calls.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.GoogleApi;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class GoogleApiService : IGoogleApiService
    {
        /// <summary>
        /// This field is not readonly so that SetClient can replace it, and every request method
        /// reads it at call time.
        /// </summary>
        private HttpClient _client;

        private readonly string _autocompleteUrl = ServicesConstants.GoogleAutocompleteUrl;
        private readonly string _getPlaceDetailsUrl = ServicesConstants.GooglePlaceDetailsUrl;
        private readonly string _reverseGeocoding = ServicesConstants.GoogleReverseGeocoding;
        private readonly IPlatformConfigurationService _platformConfigurationService;

        public GoogleApiService(IPlatformConfigurationService platformConfigurationService)
        {
            _platformConfigurationService = platformConfigurationService;
            _client = new HttpClient();
        }

        public async Task<GoogleAutocompleteResponseModel> RequestAutocomplete(string query)
        {
            try
            {
                // The query is escaped as URL data before it is placed into the format string.
                var response = await _client.GetAsync(string.Format(_autocompleteUrl, Uri.EscapeDataString(query ?? string.Empty), _platformConfigurationService.GoogleApiKey));
                // The body is read without checking the HTTP status, so an error response is still
                // deserialized and its content decides the model's fields.
                var resultString = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<GoogleAutocompleteResponseModel>(resultString);
            }
            catch
            {
                // Network errors, invalid JSON and any other exception all end here, so callers
                // must treat null as failure.
                return null;
            }
        }

        public async Task<GooglePlaceDetailsResponse> RequestAddressCoordinates(string address)
        {
            try
            {
                // As in autocomplete, a null address becomes an empty string before escaping. For
                // example, "a b&c" goes in as a%20b%26c.
                var response = await _client.GetAsync(string.Format(_getPlaceDetailsUrl, Uri.EscapeDataString(address ?? string.Empty), _platformConfigurationService.GoogleApiKey));
                var resultString = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<GooglePlaceDetailsResponse>(resultString);
            }
            catch
            {
                return null;
            }
        }

        public async Task<GoogleReverseGeocodingResponse> RequestReverseGeocoding(CentreLocation coordinates)
        {
            try
            {
                // The latitude and longitude strings fill the first two placeholders unescaped,
                // and the key goes third. A null coordinates argument throws here and comes back
                // as null.
                var response = await _client.GetAsync(string.Format(_reverseGeocoding, coordinates.LatitudeString, coordinates.LongitudeString, _platformConfigurationService.GoogleApiKey));
                var resultString = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<GoogleReverseGeocodingResponse>(resultString);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Requests already in progress keep the client they started with.
        /// </summary>
        public void SetClient(HttpClient httpClient)
        {
            _client = httpClient;
        }
    }
}
