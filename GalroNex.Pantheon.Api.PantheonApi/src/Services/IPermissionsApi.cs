/*
 * Refit client whose single GET fetches permissions as a raw HTTP response.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IPermissionsApi
    {
        /// <summary>
        /// Takes no cancellation token; the caller checks status and parses the body.
        /// </summary>
        [Get("/permissions")]
        Task<HttpResponseMessage> GetPermissions();
    }
}
