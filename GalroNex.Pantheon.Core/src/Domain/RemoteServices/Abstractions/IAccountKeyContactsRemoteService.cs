using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Accounts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for account key contacts remote service
    /// </summary>
    public interface IAccountKeyContactsRemoteService
    {
        /// <summary>
        /// Asynchronously UPDATE key contact centre in account.
        /// </summary>
        /// <param name="requestBody">The body of the request to perform the update.</param>
        /// <returns>Returns AccountKeyContacts object.</returns>
        Task<ResponseData<AccountKeyContacts>> UpdateCentreKeyContacts(IEnumerable<CentreKeyContactsUpdateRequestDto> requestBody);

        /// <summary>
        /// Gets key contacts in an account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Returns AccountKeyContacts object.</returns>
        Task<ResponseData<AccountKeyContacts>> GetMyAccountKeyContacts(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets centre key contacts for a given centre number
        /// </summary>
        /// <param name="centreNumber">Centre Number to retrieve key contacts for.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Returns Centre Key Contacts</returns>
        Task<ResponseData<CentreKeyContacts>> GetKeyContacts(int centreNumber, CancellationToken cancellationToken = default);
    }
}
