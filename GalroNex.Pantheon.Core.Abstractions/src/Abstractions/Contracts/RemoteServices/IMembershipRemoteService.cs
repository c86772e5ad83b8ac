using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Membership;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Remote Service to work with the membership info
    /// </summary>
    public interface IMembershipRemoteService
    {
        /// <summary>
        /// Get the user membership
        /// </summary>
        /// <param name="contactId">ContactId</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>collection of Membership</returns>
        Task<ResponseData<IEnumerable<MembershipModel>>> GetMemberships(string contactId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the user membership
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>collection of Membership</returns>
        Task<ResponseData<IEnumerable<MembershipModel>>> GetMyMemberships(CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the user membership discount
        /// </summary>
        /// <param name="classificationId">Referrence Data Id</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>MembershipDiscount</returns>
        Task<ResponseData<string>> GetMyMembershipDiscountAsync(int? classificationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// To show a list of memberships according to selected filtering options .
        /// </summary>
        /// <param name="request"> Contains filter options and sorting order. also Contains paging details - page number and page size.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="MembershipsResponse"/></returns>
        Task<ResponseData<MembershipsResponse>> GetFilteredMemberships(MembershipRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get the list of Filter Options that can be available for a class account with multiple members
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="FilterMembershipOptions"/></returns>
        Task<ResponseData<FilterMembershipOptions>> GetFilterAccountMembershipOptions(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the monthly usage of current contact for corporate classes
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="MembershipUsage"/></returns>
        Task<ResponseData<MembershipUsage>> GetMyMembershipMonthlyUsage(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the membership details for a Membership.
        /// </summary>
        /// <param name="membershipId">Membership Id</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="MembershipDetails"/></returns>
        Task<ResponseData<MembershipDetails>> GetMembershipById(int membershipId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new termination enquiry.
        /// Requires the contact to be eligible by membership.
        /// </summary>
        /// <param name="request">Enquiry details.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData<TerminationEnquiry>> CreateTerminationEnquiry(TerminationRequest request);

        /// <summary>
        /// Confirms a pending termination enquiry.
        /// </summary>
        /// <param name="membershipId">Membership Id</param>
        /// <param name="request">Confirmation details.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData<TerminationEnquiry>> ConfirmTerminationFromEnquiry(int membershipId, TerminationConfirmRequest request);
    }
}
