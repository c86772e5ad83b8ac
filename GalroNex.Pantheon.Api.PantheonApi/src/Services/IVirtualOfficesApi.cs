/*
 * Declares Refit GETs for virtual office entitlements and usage under /benefits. Both calls are
 * cancellable and return raw responses.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IVirtualOfficesApi
    {
        [Get("/benefits/virtualOffices")]
        Task<HttpResponseMessage> GetVirtualOfficesEntitlements(CancellationToken cancellationToken = default);
        
        [Get("/benefits/virtualOffices/usage")]
        Task<HttpResponseMessage> GetVirtualOfficesUsage(CancellationToken cancellationToken = default);
    }
}
