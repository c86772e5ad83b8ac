/*
 * Declares the holder of the shared UI configuration: the UiConfiguration property exposes its
 * value, UpdateSharedConfiguration returns no result, and deep link routes are fetched separately.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.DeepLink;
using GalroNex.Pantheon.Models.Models.UiConfiguration;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IUiConfigurationRemoteService
    {
        UiConfiguration UiConfiguration { get; }

        Task UpdateSharedConfiguration();

        Task<ResponseData<DeepLink>> GetDeepLinkRoutes(CancellationToken cancellationToken = default);
    }
}
