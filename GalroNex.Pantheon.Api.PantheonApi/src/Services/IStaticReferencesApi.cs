/*
 * Declares Refit GET calls for reference lists of customer types, products, currencies and time
 * zones, none of which takes arguments or a cancellation token.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IStaticReferencesApi
    {
        [Get("/StaticReferences/CustomerTypes")]
        Task<HttpResponseMessage> GetCustomerTypes();
        
        [Get("/StaticReferences/Products")]
        Task<HttpResponseMessage> GetProducts();
        
        [Get("/StaticReferences/currencies")]
        Task<HttpResponseMessage> GetCurrencies();
        
        [Get("/StaticReferences/timeZones")]
        Task<HttpResponseMessage> GetTimeZones();
    }
}
