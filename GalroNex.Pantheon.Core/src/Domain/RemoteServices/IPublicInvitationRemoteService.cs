/*
 * Mirrors the list, accept and reject calls of IInvitationRemoteService, but each one takes an
 * explicit token string as its first argument.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Invitation;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IPublicInvitationRemoteService
    {
        Task<ResponseData<IEnumerable<Invite>>> GetInvitations(string token, CancellationToken cancellationToken = default);
        /// <summary>
        /// Accepting returns a string payload, while rejecting returns only a status.
        /// </summary>
        Task<ResponseData<string>> AcceptInvitation(string token, string id);
        Task<ResponseData> RejectInvitation(string token, string id);
    }
}
