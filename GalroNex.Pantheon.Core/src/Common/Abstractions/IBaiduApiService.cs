/*
 * Baidu lookups: reverse geocoding from a CentreLocation and autocomplete from a text query, with
 * the HttpClient handed in through SetClient rather than per request.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Baidu;
    using GalroNex.Pantheon.Models.Models.Centres;
    using System.Net.Http;
    using System.Threading.Tasks;

    public interface IBaiduApiService
    {
        void SetClient(HttpClient httpClient);
        Task<BaiduReverseGeocodingResponse> RequestReverseGeocoding(CentreLocation coordinates);
        Task<BaiduSuggestionsResponseModel> RequestAutocomplete(string query);
    }
}
