/*
 * Declares reading the referral configuration and submitting a new referral, each with an optional
 * cancellation token and a ResponseData result.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.Referral;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IReferralsRemoteService
{
    Task<ResponseData<ReferralConfiguration>> GetReferralConfiguration(CancellationToken cancellationToken = default);
    Task<ResponseData<CreateReferralResponse>> SubmitNewReferral(CreateReferralRequest createReferralRequest,
        CancellationToken cancellationToken = default);
}
