/*
 * Remote service contract for key contacts. It reads the caller's account key contacts, reads one
 * centre's key contacts by centre number, and updates centre key contacts from a batch of request
 * DTOs.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IAccountKeyContactsRemoteService
    {
        Task<ResponseData<AccountKeyContacts>> UpdateCentreKeyContacts(IEnumerable<CentreKeyContactsUpdateRequestDto> requestBody);
        
        Task<ResponseData<AccountKeyContacts>> GetMyAccountKeyContacts(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The fully qualified name picks the centres model type, distinct from the DTO namespace
        /// imported above.
        /// </summary>
        Task<ResponseData<Models.Models.Centres.CentreKeyContacts>> GetKeyContacts(int centreNumber, CancellationToken cancellationToken = default);
    }
}
