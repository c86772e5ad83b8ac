/*
 * Exposes the current UiConfiguration as a property, refreshes the shared configuration through
 * UpdateSharedConfiguration, and fetches deep link routes.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.UiConfiguration;
using GalroNex.Pantheon.Models.Models.DeepLink;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IUiConfigurationRemoteService
    {
        UiConfiguration UiConfiguration { get; }

        /// <summary>
        /// Returns a plain Task with no ResponseData, so it hands no result back to the caller.
        /// </summary>
        Task UpdateSharedConfiguration();

        Task<ResponseData<DeepLink>> GetDeepLinkRoutes(CancellationToken cancellationToken = default);
    }
}
