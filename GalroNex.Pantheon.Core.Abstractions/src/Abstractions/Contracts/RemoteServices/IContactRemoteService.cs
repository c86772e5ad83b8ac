using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for contact, role and account-contact calls. Methods that read data accept an
    /// optional CancellationToken, while the methods that change data (update, delete, link,
    /// unlink, add, create) take none. UnlinkContact blocks any later authentication by that
    /// contact but leaves the contact's status as shown unchanged, and LinkContact allows
    /// authentication again. DeleteContact needs the 'manage_account' or 'this_account_admin' role.
    /// In UpdateRoles, accountId defaults to null, so a caller that leaves it out sends no account
    /// id. In GetRoles and GetCentreRoles, adminOnly defaults to false, which means all roles are
    /// returned unless the caller asks for admin roles only. GetContacts and
    /// GetPagedAccountContacts both take a ContactSearchRequest carrying the filter, page number
    /// and page size, but they return different element types: TeamMemberModel and Contact.
    /// UpdateContactHomecentre takes a nullable centre id.
    /// </summary>
    public interface IContactRemoteService
    {
        /// <summary>
        /// Get My Contact Info
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Contact</returns>
        Task<ResponseData<Contact>> GetMyContact(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get My Contact Info
        /// </summary>
        /// <param name="contactId">Contact ID</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Contact</returns>
        Task<ResponseData<Contact>> GetContact(string contactId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Roles For the given contact.
        /// </summary>
        /// <param name="contactId">Id of contact to get roles for.</param>
        /// <param name="adminOnly">Value to indicate whether include admin roles only or all roles.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="CentreRole"/> collection.</returns>
        Task<ResponseData<IEnumerable<CentreRole>>> GetRoles(string contactId, bool adminOnly = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Update the user's Roles
        /// </summary>
        /// <param name="roles">The roles to update.</param>
        /// <param name="contactId">The contact Id of the user's roles to update.</param>
        /// <param name="accountId">The account Id of the user's roles to update.</param>
        /// <returns>ResponseData{CentreRole} - The updated Roles.</returns>
        Task<ResponseData<IEnumerable<CentreRole>>> UpdateRoles(IEnumerable<CentreRole> roles, string contactId,
            string accountId = null);

        /// <summary>
        /// Get Roles For the given user.
        /// </summary>
        /// <param name="adminOnly">Value to indicate whether include admin roles only or all roles</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>  <see cref="CentreRole"/> collection. </returns>
        Task<ResponseData<IEnumerable<CentreRole>>> GetCentreRoles(bool adminOnly = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Contacts For current Account.
        /// </summary>
        /// <param name="request"> Contains attributes on which filter should be performed, page number and page size.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns> <see cref="PagedList{TeamMemberModel}"/></returns>
        Task<ResponseData<PagedList<TeamMemberModel>>> GetContacts(ContactSearchRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds a homecentre reference to the corresponding contact
        /// </summary>
        /// <param name="contactId">Contact id</param>
        /// <param name="homeCentreId">HomeCentreId</param>
        /// <returns>ResponseData </returns>
        Task<ResponseData<Contact>> UpdateContactHomecentre(string contactId, int? homeCentreId);

        /// <summary>
        /// Deletes a contact from the system.
        /// Requires authorization of 'manage_account' or 'this_account_admin' role.
        /// </summary>
        /// <param name="contactId">Contact id to be deleted</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> DeleteContact(string contactId);

        /// <summary>
        /// Unlink a contact.
        /// With this operation any authenticate attempt from the contact is prohibited.
        /// Contact status will remain unchanged and as the same in UI.
        /// </summary>
        /// <param name="contactId">Contact Id that will be unlinked.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> UnlinkContact(string contactId);

        /// <summary>
        /// Link a contact.
        /// With this operation any authenticate attempt from a contact will be allowed.
        /// </summary>
        /// <param name="contactId">Contact Id that will be linked.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> LinkContact(string contactId);

        /// <summary>
        /// Updates the account,home centre and contact details for my contact
        /// </summary>
        /// <param name="contact">Updated contact detail</param>
        /// <returns>ResponseData of contact</returns>
        Task<ResponseData<Contact>> UpdateMyContact(Contact contact);

        /// <summary>
        /// Get Account Contacts
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Contacts</returns>
        Task<ResponseData<IEnumerable<Contact>>> GetAccountContacts(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Account Contacts with pagination.
        /// </summary>
        /// <param name="request">Contact Search Request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Important contacts</returns>
        Task<ResponseData<PagedList<Contact>>> GetPagedAccountContacts(ContactSearchRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Downloads the contact document from server
        /// </summary>
        /// <param name="fileType">File type</param>
        /// <param name="searchRequest">Search Request</param>
        /// <returns> contact document </returns>
        Task<ResponseData<FileData>> DownloadContactsDocument(ReportFormatType fileType, ContactSearchRequest searchRequest);

        /// <summary>
        /// Adds a contact
        /// </summary>
        /// <param name="contact">Contact to be added.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> AddContact(Contact contact);

        /// <summary>
        /// Check if key account or non-key account
        /// </summary>
        /// <returns>ResponseData </returns>
        Task<ResponseData<bool>> GetIfKeyAccountContact();

        /// <summary>
        /// Get Memebership Eligibility
        /// </summary>
        /// <returns>ResponseData of membership eligibility detail</returns>
        Task<ResponseData<MembershipEligibility>> GetUserMembershipEligibility();

        /// <summary>
        /// Creates a new contact
        /// </summary>
        /// <param name="contact">Contact information</param>
        /// <returns><see cref="Contact"/></returns>
        Task<ResponseData<Contact>> CreateContact(Contact contact);

        /// <summary>
        /// Updates a contact
        /// </summary>
        /// <param name="contact">Contact information</param>
        /// <returns><see cref="Contact"/></returns>
        Task<ResponseData<Contact>> UpdateContact(Contact contact);
    }
}
