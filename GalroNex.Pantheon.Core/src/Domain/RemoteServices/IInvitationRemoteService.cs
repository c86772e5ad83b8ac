/*
 * Declares invitation operations for the signed-in user: sending and resending an invite request,
 * listing invitations, accepting or rejecting one by id, and querying an invitee's status.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IInvitationRemoteService
    {
        Task<ResponseData> SendInvitation(InviteContactRequest invitation);
        Task<ResponseData> ResendInvitation(InviteContactRequest invitation);
        Task<ResponseData<System.Collections.Generic.IEnumerable<Invite>>> GetInvitations(CancellationToken cancellationToken = default);
        /// <summary>
        /// Accepting yields a string payload, while RejectInvitation returns only a status.
        /// </summary>
        Task<ResponseData<string>> AcceptInvitation(string id);
        Task<ResponseData> RejectInvitation(string id);
        Task<ResponseData<InviteeStatusResponse>> GetInviteeStatus(string invitationId);
    }
}
