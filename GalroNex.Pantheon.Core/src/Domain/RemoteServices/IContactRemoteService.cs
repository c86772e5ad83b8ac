/*
 * Declares the contact operations the domain layer calls on a remote API: reading the signed-in
 * contact or another contact by id, reading and updating centre roles, listing network devices,
 * searching and paging contacts, and adding, updating, deleting or exporting contacts. Every call
 * returns a task wrapping ResponseData, generic whenever a payload comes back. Most read calls
 * take an optional cancellation token, while the write calls take none.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IContactRemoteService
    {
        Task<ResponseData<Contact>> GetMyContact(CancellationToken cancellationToken = default);
        Task<ResponseData<Contact>> GetContact(string contactId, CancellationToken cancellationToken = default);
        /// <summary>
        /// The adminOnly flag defaults to false when the caller omits it.
        /// </summary>
        Task<ResponseData<System.Collections.Generic.IEnumerable<CentreRole>>> GetRoles(string contactId, bool adminOnly = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// The accountId argument is optional and defaults to null. The response carries a role
        /// collection rather than a bare status.
        /// </summary>
        Task<ResponseData<System.Collections.Generic.IEnumerable<CentreRole>>> UpdateRoles(System.Collections.Generic.IEnumerable<CentreRole> roles, string contactId, string accountId = null);
        Task<ResponseData<System.Collections.Generic.IEnumerable<NetworkDevice>>> GetNetworkDevices(string contactId);
        Task<ResponseData<System.Collections.Generic.IEnumerable<CentreRole>>> GetCentreRoles(bool adminOnly = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// It takes the same ContactSearchRequest as GetPagedAccountContacts, but each page holds
        /// TeamMemberModel items instead of Contact.
        /// </summary>
        Task<ResponseData<PagedList<TeamMemberModel>>> GetContacts(ContactSearchRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike the other search calls, it takes an API DTO rather than a domain request and
        /// accepts no cancellation token.
        /// </summary>
        Task<ResponseData<System.Collections.Generic.IEnumerable<ContactSearchResponse>>> GetKeyContacts(ContactSearchRequestDto searchRequest);
        /// <summary>
        /// The home centre id is nullable, so the signature allows passing no centre.
        /// </summary>
        Task<ResponseData<Contact>> UpdateContactHomecentre(string contactId, int? homeCentreId);
        Task<ResponseData> DeleteContact(string contactId);
        Task<ResponseData<Contact>> UpdateMyContact(Contact contact);
        Task<ResponseData<System.Collections.Generic.IEnumerable<Contact>>> GetAccountContacts(CancellationToken cancellationToken = default);
        Task<ResponseData<PagedList<Contact>>> GetPagedAccountContacts(ContactSearchRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// It reuses the paging search request to pick the contacts, and fileType selects the
        /// format of the returned FileData.
        /// </summary>
        Task<ResponseData<FileData>> DownloadContactsDocument(ReportFormatType fileType, ContactSearchRequest searchRequest);
        /// <summary>
        /// Only a status comes back, with no Contact payload, unlike UpdateMyContact.
        /// </summary>
        Task<ResponseData> AddContact(Contact contact);
    }
}
