/*
 * Refit client for country reference data: the country list, the states and fiscal-status settings
 * for an ISO code, and the country matched to the caller's IP. The country code is put into the
 * path as given.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ICountriesApi
    {
        [Get("/countries")]
        Task<HttpResponseMessage> GetCountries(CancellationToken cancellationToken = default);

        [Get("/Countries/{countryIsoCode}/states")]
        Task<HttpResponseMessage> GetStates(string countryIsoCode, CancellationToken cancellationToken = default);

        /// <summary>
        /// This route has a v2 path segment and, unlike the other calls here, takes no cancellation
        /// token.
        /// </summary>
        [Get("/Countries/v2/{countryIsoCode}/fiscalStatus")]
        Task<HttpResponseMessage> GetFiscalStatus(string countryIsoCode);
        
        [Get("/countries/fromIp")]
        Task<HttpResponseMessage> GetCountryFromIp(CancellationToken cancellationToken = default);

        [Get("/countries/{countryIsoCode}/fiscalStatusTypes")]
        Task<HttpResponseMessage> GetFiscalStatusTypesConfiguration(string countryIsoCode, CancellationToken cancellationToken = default);
    }
}
