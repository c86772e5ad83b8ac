/*
 * Google lookups for place coordinates from an address, reverse geocoding and autocomplete, with
 * the HttpClient supplied through SetClient.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Centres;
    using GalroNex.Pantheon.Models.Models.GoogleApi;
    using System.Net.Http;
    using System.Threading.Tasks;

    public interface IGoogleApiService
    {
        void SetClient(HttpClient httpClient);
        Task<GooglePlaceDetailsResponse> RequestAddressCoordinates(string address);
        Task<GoogleReverseGeocodingResponse> RequestReverseGeocoding(CentreLocation coordinates);
        Task<GoogleAutocompleteResponseModel> RequestAutocomplete(string query);
    }
}
