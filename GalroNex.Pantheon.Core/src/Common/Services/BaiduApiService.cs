/*
 * Wraps two Baidu web API calls: place-name autocomplete and reverse geocoding. Each call builds a
 * URL from a static template, the configured API key and the caller's input, sends a GET through
 * the shared HttpClient and deserializes the JSON body with Newtonsoft.Json. Both methods pass any
 * exception to the injected handler and return null, so callers only need a null check. SetClient
 * swaps the client used by both requests, so it must run before any call that should use the new
 * client.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Baidu;
using GalroNex.Pantheon.Models.Models.Centres;
using Newtonsoft.Json;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class BaiduApiService : IBaiduApiService
    {
        private static readonly string BaiduGetSuggestions = SecurePageConstants.BaiduGetSuggestions;
        /// <summary>
        /// The suggestions template is built once from three constant parts; RequestAutocomplete
        /// fills its first placeholder with the query and its second with the API key.
        /// </summary>
        private static readonly string BaiduApiUrl = string.Concat(SecurePageConstants.BaiduApiUrl, BaiduGetSuggestions, SecurePageConstants.BaiduApiKeyEnd);
        private static readonly string BaiduReverseGeocodingUrl = SecurePageConstants.BaiduReverseGeocodingUrl;

        private readonly IPlatformConfigurationService _platformConfigurationService;
        private readonly IExceptionHandler _exceptionHandler;

        /// <summary>
        /// Not readonly so that SetClient can replace the client the constructor creates.
        /// </summary>
        private HttpClient _httpClient;

        public BaiduApiService(IPlatformConfigurationService platformConfigurationService, IExceptionHandler exceptionHandler)
        {
            _platformConfigurationService = platformConfigurationService;
            _exceptionHandler = exceptionHandler;

            _httpClient = new HttpClient();
        }

        public void SetClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<BaiduSuggestionsResponseModel> RequestAutocomplete(string query)
        {
            try
            {
                // The query is escaped before it goes into the URL, so reserved URL characters in
                // it cannot change the request.
                var uri = string.Format(BaiduApiUrl, Uri.EscapeDataString(query ?? string.Empty), _platformConfigurationService.BaiduApiKey);

                var response = await _httpClient.GetAsync(uri);
                var jsonResponse = await response.Content.ReadAsStringAsync();

                var baiduApiResponse = JsonConvert.DeserializeObject<BaiduSuggestionsResponseModel>(jsonResponse);

                return baiduApiResponse;
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }

            return null;
        }

        public async Task<BaiduReverseGeocodingResponse> RequestReverseGeocoding(CentreLocation coordinates)
        {
            try
            {
                // InvariantCulture always writes coordinates with a decimal point, so a device
                // locale that would print 31,23 instead of 31.23 cannot corrupt the query;
                // placeholders are key, latitude, longitude in that order.
                var uri = string.Format(CultureInfo.InvariantCulture, BaiduReverseGeocodingUrl, _platformConfigurationService.BaiduApiKey,
                    coordinates.Latitude, coordinates.Longitude);

                var response = await _httpClient.GetAsync(uri);
                var jsonResponse = await response.Content.ReadAsStringAsync();

                var baiduReverseGeocodingResponse = JsonConvert.DeserializeObject<BaiduReverseGeocodingResponse>(jsonResponse);

                // Any nonzero Status gives null, the same result as a failure; null coordinates or
                // a null deserialized body also end in the catch block and give null.
                return baiduReverseGeocodingResponse.Status == 0 ? baiduReverseGeocodingResponse : null;
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
            }

            return null;
        }
    }
}
