using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// API to act on One Time Passwords
    /// </summary>
    public interface IOtpApi
    {
        /// <summary>
        /// Gets the OTP and related details for the current user.
        /// </summary>
        /// <param name="cancellationToken">CancellationToken to cancel the transaction</param>
        /// <returns>The current user's OTP.</returns>
        [Get("/otp")]
        Task<HttpResponseMessage> GetOtp(CancellationToken cancellationToken = default);
    }
}
