/*
 * Declares membership calls: listing memberships for a given contact or for the signed-in one,
 * filtered listing with its filter options, and reading discount, monthly usage and per-id
 * details. It also covers termination, which goes through an enquiry that is created and then
 * confirmed.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Membership;
using GalroNex.Pantheon.Models.Models.Membership;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface IMembershipRemoteService
    {
        Task<ResponseData<System.Collections.Generic.IEnumerable<MembershipModel>>> GetMemberships(string contactId, CancellationToken cancellationToken = default);
        Task<ResponseData<System.Collections.Generic.IEnumerable<MembershipModel>>> GetMyMemberships(CancellationToken cancellationToken = default);
        /// <summary>
        /// The classification id is nullable, and the discount comes back as a string.
        /// </summary>
        Task<ResponseData<string>> GetMyMembershipDiscountAsync(int? classificationId, CancellationToken cancellationToken = default);
        Task<ResponseData<MembershipsResponse>> GetFilteredMemberships(MembershipRequest request, CancellationToken cancellationToken = default);
        Task<ResponseData<FilterMembershipOptions>> GetFilterAccountMembershipOptions(CancellationToken cancellationToken = default);
        Task<ResponseData<MembershipUsage>> GetMyMembershipMonthlyUsage(CancellationToken cancellationToken = default);
        Task<ResponseData<MembershipDetails>> GetMembershipById(int membershipId, CancellationToken cancellationToken = default);
        /// <summary>
        /// The enquiry returned here has the same type that ConfirmTerminationFromEnquiry returns
        /// after it takes a membership id and a confirm request.
        /// </summary>
        Task<ResponseData<TerminationEnquiry>> CreateTerminationEnquiry(TerminationRequest request);
        Task<ResponseData<TerminationEnquiry>> ConfirmTerminationFromEnquiry(int membershipId, TerminationConfirmRequest request);
    }
}
