/*
 * Refit client for contact records. It covers the caller's own contact on the /contacts/my paths,
 * other contacts by id, roles, network devices, linking and unlinking, home centre, exports and
 * creation. Paths use both /contacts and /Contacts casing, and Refit sends each one as written.
 * Each method returns the raw HttpResponseMessage for the caller to check and read.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IContactsApi
    {
        [Get("/contacts/my")]
        Task<HttpResponseMessage> GetMyContact(CancellationToken cancellationToken = default);

        [Get("/contacts/{contactId}")]
        Task<HttpResponseMessage> GetContact(string contactId, CancellationToken cancellationToken = default);

        [Get("/contacts")]
        Task<HttpResponseMessage> GetContacts([Query] ContactSearchRequestDto contactSearchParams, CancellationToken cancellationToken = default);

        /// <summary>
        /// The template itself contains the query part, so adminOnly is always in the URL, whether
        /// it is true or false, next to the contactId path segment.
        /// </summary>
        [Get("/contacts/{contactId}/roles?adminOnly={adminOnly}")]
        Task<HttpResponseMessage> GetRoles(string contactId, bool adminOnly, CancellationToken cancellationToken = default);

        /// <summary>
        /// The body DTO is listed first, but contactId still binds to the path by name.
        /// </summary>
        [Put("/contacts/{contactId}/roles")]
        Task<HttpResponseMessage> UpdateRoles([Body] ContactRolesDto contactRolesDto, string contactId);

        [Get("/contacts/{contactId}/networkDevices")]
        Task<HttpResponseMessage> GetNetworkDevices(string contactId);

        /// <summary>
        /// AliasAs binds this parameter to the {adminOnly} placeholder in the query part of the
        /// template.
        /// </summary>
        [Get("/contacts/my/roles?adminOnly={adminOnly}")]
        Task<HttpResponseMessage> GetCentreRoles([AliasAs("adminOnly")] bool adminOnly, CancellationToken cancellationToken = default);

        [Delete("/contacts/{contactId}")]
        Task<HttpResponseMessage> DeleteContact(string contactId);

        [Delete("/contacts/{contactId}/unlink")]
        Task<HttpResponseMessage> UnlinkContact(string contactId);

        [Post("/contacts/{contactId}/link")]
        Task<HttpResponseMessage> LinkContact(string contactId);

        [Put("/contacts/{contactId}/homecentre")]
        Task<HttpResponseMessage> UpdateContactHomecentre(string contactId, [Body] UpdateHomeCentreRequestDto homeCentre);

        /// <summary>
        /// This uses the same path as GetContacts apart from letter case and takes the same search
        /// DTO, but it has no cancellation token.
        /// </summary>
        [Get("/Contacts")]
        Task<HttpResponseMessage> GetKeyContacts([Query] ContactSearchRequestDto searchRequest);

        [Put("/Contacts/my")]
        Task<HttpResponseMessage> UpdateMyContact([Body] ContactDto contact);

        [Get("/contacts/account/my/contacts")]
        Task<HttpResponseMessage> GetAccountContacts(CancellationToken cancellationToken = default);

        /// <summary>
        /// fileType fills the last path segment, and the search DTO, the same type GetContacts
        /// takes, supplies its properties as query parameters.
        /// </summary>
        [Get("/contacts/account/my/downloadContactsExport/{fileType}")]
        Task<HttpResponseMessage> DownloadContactsDocument(string fileType, [Query] ContactSearchRequestDto searchRequest);

        [Post("/contacts")]
        Task<HttpResponseMessage> AddContact([Body] ContactDto contact);

        [Get("/contacts/my/isKey")]
        Task<HttpResponseMessage> GetIfKeyAccountContact();

        [Get("/contacts/my/memberships/eligibility")]
        Task<HttpResponseMessage> GetUserMembershipEligibility();

        /// <summary>
        /// This posts a ContactDto just as AddContact does, to the same path apart from letter
        /// case.
        /// </summary>
        [Post("/Contacts")]
        Task<HttpResponseMessage> CreateContact([Body] ContactDto contact);

        [Put("/Contacts/{contactId}")]
        Task<HttpResponseMessage> UpdateContact([Body] ContactDto contact, string contactId);
    }
}
