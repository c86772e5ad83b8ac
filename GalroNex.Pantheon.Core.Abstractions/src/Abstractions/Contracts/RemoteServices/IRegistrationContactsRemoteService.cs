/*
 * Declares contact operations that each take a token string first: fetching a contact and its
 * centre roles by contact id, and creating or updating a Contact.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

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
