/*
 * Declares Refit calls used during onboarding to fetch an account by id, request to join an
 * account and create a company account. Each call sends its token per call in the
 * X-Onboarding-Authorization header.
 */
using Refit;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IRegistrationAccountApi 
    {
        [Get("/Accounts/{id}")]
        Task<HttpResponseMessage> GetAccount([Header("X-Onboarding-Authorization")]string token, 
                                             string id,
                                             CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The join request and company creation send their DTOs as bodies and take no cancellation
        /// token.
        /// </summary>
        [Post("/AccountAccessRequests")]
        Task<HttpResponseMessage> SendJoinAccountRequest([Header("X-Onboarding-Authorization")]string token,
                                                         [Body] JoinAccountRequestDto profile);
        
        [Post("/Accounts")]
        Task<HttpResponseMessage> CreateCompanyAccount([Header("X-Onboarding-Authorization")]string token,
                                                       [Body]AccountDto profile);
    }
}
