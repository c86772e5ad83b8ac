/*
 * Declares listing, accepting and rejecting invitations, each taking a token string on every call.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Invitation;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IPublicInvitationRemoteService
{
    Task<ResponseData<IEnumerable<Invite>>> GetInvitations(string token, CancellationToken cancellationToken = default);
    /// <summary>
    /// Accept returns a string payload, while Reject returns a plain ResponseData.
    /// </summary>
    Task<ResponseData<string>> AcceptInvitation(string token, string id);
    Task<ResponseData> RejectInvitation(string token, string id);
}
