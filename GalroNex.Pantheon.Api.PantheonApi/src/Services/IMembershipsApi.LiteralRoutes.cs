using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Memberships API
    /// </summary>
    public interface IMembershipsApi
    {
        /// <summary>
        /// Gets a contact's memberships.
        /// </summary>
        /// <param name="contactId">The contact identifier.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/contacts/{contactId}/memberships")]
        Task<HttpResponseMessage> GetMemberships(string contactId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the logged in user's memberships
        /// </summary>
        /// <param name="cancellationToken">CancellationToken to cancel the transaction</param>
        /// <returns></returns>
        [Get("/contacts/my/memberships")]
        Task<HttpResponseMessage> GetMyMemberships(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the given my membership discount
        /// </summary>
        /// <param name="classificationId">Membership classification to get user's discount for</param>
        /// <param name="cancellationToken">CancellationToken to cancel the transaction</param>
        /// <returns></returns> 
        [Get("/my/memberships/{classificationId}")]
        Task<HttpResponseMessage> GetMyMembershipDiscountAsync(int classificationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// API to filter memberships by the given request parameters.
        /// </summary>
        /// <param name="membershipRequest">The request params.</param>
        /// <param name="continuationToken">The continuation token.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns>Response containing filtered memberships.</returns>
        [Get("/memberships/v2")]
        Task<HttpResponseMessage> GetFilteredMemberships([Query] MembershipsFilterRequestDto membershipRequest, [Header("X-Continuation")] string continuationToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get Membership Filter Account Options
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns>httpResponseMessage</returns>
        [Get("/memberships/search-options")]
        Task<HttpResponseMessage> GetFilterAccountMembershipOptions(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the Usage for My Membership this month.
        /// </summary>
        /// <returns></returns>
        [Get("/memberships/my/monthly-usage")]
        Task<HttpResponseMessage> GetMyMembershipMonthlyUsage(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets a membership by Id of the logged in user.
        /// </summary>
        /// <param name="membershipId">Membership identifier.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/memberships/{membershipId}")]
        Task<HttpResponseMessage> GetMembershipById(int membershipId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create membership termination enquiry.
        /// </summary>
        /// <param name="request">The termination request.</param>
        /// <returns></returns>
        [Post("/memberships/create-termination-enquiry")]
        Task<HttpResponseMessage> CreateTerminationEnquiry([Body] TerminationRequestDto request);

        /// <summary>
        /// Confirms membership termination from enquiry.
        /// </summary>
        /// <param name="membershipId">The membership identifier.</param>
        /// <param name="request">The confirm termination request.</param>
        /// <returns></returns>
        [Post("/memberships/{membershipId}/confirm-termination-from-enquiry")]
        Task<HttpResponseMessage> ConfirmTerminationFromEnquiry(int membershipId, [Body] TerminationConfirmRequestDto request);
    }
}
