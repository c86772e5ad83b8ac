using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Maps;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for Maps remote service
    /// </summary>
    public interface IMapsRemoteService
    {
        /// <summary>
        /// Get Maps Provider information
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response - ResponseData, containing <see cref="MapProviderData"/></returns>
        Task<ResponseData<MapProviderData>> GetMapProviderData(CancellationToken cancellationToken = default);
    }
}
