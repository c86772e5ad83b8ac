/*
 * Refit client for invitations: sending and resending, listing, accepting or rejecting by id, and
 * checking an invitee's registration status.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Invitation;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IInvitationApi
    {
        [Post("/invitations")]
        Task<HttpResponseMessage> SendInvitationRequest([Body] SendInvitationRequestDto data);

        /// <summary>
        /// This takes the same DTO as SendInvitationRequest; only the path differs.
        /// </summary>
        [Post("/invitations/resend")]
        Task<HttpResponseMessage> ResendInvitationRequest([Body] SendInvitationRequestDto data);

        [Get("/Invitations")]
        Task<HttpResponseMessage> GetInvitations(CancellationToken cancellationToken = default);

        /// <summary>
        /// Accept and reject send no body, so the id in the path is the whole request.
        /// </summary>
        [Post("/Invitations/{id}/accept")]
        Task<HttpResponseMessage> AcceptInvitation(string id);

        [Post("/Invitations/{id}/reject")]
        Task<HttpResponseMessage> RejectInvitation(string id);

        /// <summary>
        /// This route is under /Registration rather than /Invitations, and the invitation id fills
        /// the path segment.
        /// </summary>
        [Get("/Registration/invitee-status/{invitationId}")]
        Task<HttpResponseMessage> GetInviteeStatus(string invitationId);
    }
}
