/*
 * Refit client with one GET that asks the server which mobile app version is supported.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IMobileVersioningApi
    {
        /// <summary>
        /// Returns the raw response, so the caller reads status and body; it cannot be cancelled.
        /// </summary>
        [Get("/MobileVersioning/get-supported-version")]
        Task<HttpResponseMessage> IsSupported();
    }
}
