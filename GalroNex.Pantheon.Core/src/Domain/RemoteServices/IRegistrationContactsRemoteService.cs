/*
 * Declares contact calls that each take a token string first. They cover reading a contact and its
 * centre roles by id, and creating or updating a contact.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IRegistrationContactsRemoteService
    {
        Task<ResponseData<Contact>> GetContact(string token, string contactId, CancellationToken cancellationToken = default);
        Task<ResponseData<IEnumerable<CentreRole>>> GetRoles(string token, string contactId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create and update both return the resulting Contact and take no cancellation token.
        /// </summary>
        Task<ResponseData<Contact>> CreateContact(string token, Contact contact);

        Task<ResponseData<Contact>> UpdateContact(string token, Contact contact);
    }
}
