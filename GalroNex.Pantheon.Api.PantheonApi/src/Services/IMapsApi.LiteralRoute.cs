using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Maps API
    /// </summary>
    public interface IMapsApi
    {
        /// <summary>
        /// Gets map provider.
        /// </summary>
        /// <param name="cancellationToken">CancellationToken to cancel the transaction.</param>
        /// <returns></returns>
        [Get("/maps/mapProvider")]
        Task<HttpResponseMessage> GetMapProvider(CancellationToken cancellationToken = default);
    }
}
