/*
 * Refit calls that read the caller's account key contacts, either overall or for one centre, and
 * update them in bulk.
 */
using System.Threading;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IAccountKeyContactsApi
    {
        [Get("/accounts/my/keyContacts")]
        Task<HttpResponseMessage> GetMyAccountKeyContacts(CancellationToken cancellationToken = default);

        /// <summary>
        /// centreNumber is placed in the route path.
        /// </summary>
        [Get("/accounts/my/keyContacts/by-centre/{centreNumber}")]
        Task<HttpResponseMessage> GetKeyContacts(int centreNumber, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sends the whole collection as a single request body and takes no cancellation token.
        /// </summary>
        [Put("/accounts/my/keyContacts")]
        Task<HttpResponseMessage> UpdateCentreKeyContacts([Body] IEnumerable<CentreKeyContactsUpdateRequestDto> requestBody);
    }
}
