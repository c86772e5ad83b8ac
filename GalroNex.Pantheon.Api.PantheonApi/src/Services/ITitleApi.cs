/*
 * Declares a single Refit GET that returns the list of titles as a raw response.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ITitleApi
    {
        [Get("/titles")]
        Task<HttpResponseMessage> GetTitles(CancellationToken cancellationToken = default);
    }
}
