/*
 * Declares Refit calls that read the referral configuration and submit a new referral, whose DTO
 * is sent as the request body.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IReferralsApi
    {
        [Get("/referrals/configuration")]
        Task<HttpResponseMessage> GetReferralConfiguration(CancellationToken cancellationToken = default);
        
        [Post("/referrals")]
        Task<HttpResponseMessage> SubmitNewReferral([Body]CreateReferralRequestDto reqeust, CancellationToken cancellationToken = default);
    }
}
