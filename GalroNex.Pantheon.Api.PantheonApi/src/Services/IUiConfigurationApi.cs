/*
 * Declares Refit GETs for the shared UI configuration and the deep link routes, and only the
 * latter accepts a cancellation token.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IUiConfigurationApi
    {
        [Get("/UiConfiguration/shared")]
        Task<HttpResponseMessage> GetSharedConfiguration();

        [Get("/UiConfiguration/deepLinkRoutes")]
        Task<HttpResponseMessage> GetDeepLinkRoutes(CancellationToken cancellationToken = default);
    }
}
