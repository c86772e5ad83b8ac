/*
 * Refit interface for the access card endpoints. Each call returns the raw HttpResponseMessage, so
 * the caller checks the status and parses the body.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.AccessCard;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IAccessCardApi
    {
        [Get("/AccessCard/available")]
        Task<HttpResponseMessage> GetAvailability(CancellationToken cancellationToken = default);

        [Get("/AccessCard")]
        Task<HttpResponseMessage> GetAccessCard(CancellationToken cancellationToken = default);

        [Post("/AccessCard")]
        Task<HttpResponseMessage> ActivateAccessCard([Body] AccessCardDto request);

        /// <summary>
        /// Sends the card DTO as the body of a DELETE request.
        /// </summary>
        [Delete("/AccessCard")]
        Task<HttpResponseMessage> DeactivateAccessCard([Body] AccessCardDto request);
    }
}
