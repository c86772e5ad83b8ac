/*
 * Declares Refit calls that list, accept and reject invitations, and each sends the
 * caller-supplied token in the X-Onboarding-Authorization header.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IPublicInvitationApi
    {
        [Get("/Invitations")]
        Task<HttpResponseMessage> GetInvitations([Header("X-Onboarding-Authorization")] string token,
                                      CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Accept and reject send no body and take no cancellation token, and the two routes differ
        /// only in their final segment.
        /// </summary>
        [Post("/Invitations/{id}/accept")]
        Task<HttpResponseMessage> AcceptInvitation([Header("X-Onboarding-Authorization")]string token, 
                                                   string id);

        [Post("/Invitations/{id}/reject")]
        Task<HttpResponseMessage> RejectInvitation([Header("X-Onboarding-Authorization")]string token, 
                                                   string id);
    }
}
