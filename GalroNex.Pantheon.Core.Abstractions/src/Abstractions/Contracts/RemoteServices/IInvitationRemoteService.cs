using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Invitation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for contact invitations. SendInvitation and ResendInvitation take the same
    /// InviteContactRequest type. AcceptInvitation returns a string payload, while RejectInvitation
    /// returns none. Only GetInvitations accepts a CancellationToken.
    /// </summary>
    public interface IInvitationRemoteService
    {
        /// <summary>
        /// Sends invitation to one or more people via email if they aren't already listed as UserContact
        /// </summary>
        /// <param name="invitation">Contains Contact Details and Roles to be sent for invitation</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> SendInvitation(InviteContactRequest invitation);

        /// <summary>
        /// Sends invitation to one or more people via email if they aren't already listed as UserContact
        /// </summary>
        /// <param name="invitation">Contains Contact Details and Roles to be resent for invitation</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> ResendInvitation(InviteContactRequest invitation);

        /// <summary>
        /// Returns a collection of user invites related to the current logged in user
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData<IEnumerable<Invite>>> GetInvitations(CancellationToken cancellationToken = default);

        /// <summary>
        /// Flag the Invite as 'Accepted' and linked to the invitee.
        /// </summary>
        /// <param name="id">Invitation Id</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData<string>> AcceptInvitation(string id);

        /// <summary>
        /// Flags the Invite as 'Rejected'
        /// </summary>
        /// <param name="id">Invitation Id</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> RejectInvitation(string id);

        /// <summary>
        /// Returns the Invitee Status
        /// </summary>
        /// <param name="invitationId">Invitation Id of the user invited</param>
        /// <returns>Invite status of the user.</returns>
        Task<ResponseData<InviteeStatusResponse>> GetInviteeStatus(string invitationId);
    }
}
