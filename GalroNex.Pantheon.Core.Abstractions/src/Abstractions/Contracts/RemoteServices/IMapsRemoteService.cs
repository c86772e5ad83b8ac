using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Maps;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for fetching map provider data, which includes an Api key.
    /// </summary>
    public interface IMapsRemoteService
    {
        /// <summary>
        /// Get Map provider info to retrieve map from the service provider
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Map provider info with Api key</returns>
        Task<ResponseData<MapProviderData>> GetMapProviderData(CancellationToken cancellationToken = default);
    }
}
