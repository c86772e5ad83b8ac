using GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services;

/// <summary>
/// Interacts with the memberships api to handle various membership requests.
/// </summary>
public interface IMembershipsApi
{
    /// <summary>
    /// Invokes the memberships api endpoint for the specified contact Id.
    /// </summary>
    /// <param name="contactId">Contact Id for the desired memberships.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMemberships)]
    Task<HttpResponseMessage> GetMemberships(string contactId, CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint for the logged in users company.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMyMemberships)]
    Task<HttpResponseMessage> GetMyMemberships(CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to get the logged in users discount.
    /// </summary>
    /// <param name="classificationId">The id of the users saved classification.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMyMembershipDiscount)]
    Task<HttpResponseMessage> GetMyMembershipDiscountAsync(int classificationId, CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to get filtered memberships.
    /// </summary>
    /// <param name="membershipRequest">The request parameters used to filter memberships.</param>
    /// <param name="continuationToken">The continuation token for paginated results.</param>
    /// <param name="cancellationToken">The cancellation token for the API request.</param>
    /// <returns>The HTTP response message.</returns>
    [Post(Constants.PantheonEndPoints.GetFilteredMemberships)]
    Task<HttpResponseMessage> GetFilteredMemberships([Body] MembershipsFilterRequestDto membershipRequest,
        [Header(AcceptExtensions.AcceptContinuationTokenHeader)]
        string continuationToken, CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to get filter account membership options.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetFilterAccountMembershipOptions)]
    Task<HttpResponseMessage> GetFilterAccountMembershipOptions(CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to get the logged in users monthly usage.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The HTTP response message.</returns>
    [Get(Constants.PantheonEndPoints.GetMyMembershipMonthlyUsage)]
    Task<HttpResponseMessage> GetMyMembershipMonthlyUsage(CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to get specific membership information.
    /// </summary>
    /// <param name="membershipId">The Id of the membership to retrieve details for.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task containing the result of the endpoint.</returns>
    [Get(Constants.PantheonEndPoints.GetMembershipById)]
    Task<HttpResponseMessage> GetMembershipById(int membershipId, CancellationToken cancellationToken);

    /// <summary>
    /// Invokes the memberships api endpoint to create a termination enquiry.
    /// </summary>
    /// <param name="request">The request containing termination information.</param>
    /// <returns>The HTTP response message.</returns>
    [Patch(Constants.PantheonEndPoints.CreateTerminationEnquiry)]
    Task<HttpResponseMessage> CreateTerminationEnquiry([Body] TerminationRequestDto request);

    /// <summary>
    /// Invokes the memberships api endpoint to confirm an existing termination enquiry created separately in AFTs.
    /// This API expects a separately created termination enquiry in AFTs.
    /// This API does not call AFTs teaming code, even though concerned with member termination.
    /// </summary>
    /// <param name="membershipId">The membership identifier.</param>
    /// <param name="request">The data needed to progress termination from enquiry to confirmation.</param>
    /// <returns>The HTTP response message.</returns>
    [Patch(Constants.PantheonEndPoints.UpdateTerminationFromEnquiry)]
    Task<HttpResponseMessage> ConfirmTerminationFromEnquiry(int membershipId, [Body] TerminationConfirmRequestDto request);
}
