using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using System.Threading;
using System.Threading.Tasks;
using LoginType = GalroNex.Pantheon.Models.Models.Common.LoginType;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Remote Service that can be used for the login/authentication purposes.
    /// </summary>
    public interface ILoginRemoteService
    {
        /// <summary>
        /// Queries the service to obtain the Login url.
        /// </summary>
        /// <param name="codeChallenge">Code Challenge to use in the url.</param>
        /// <param name="state">State to use in the url.</param>
        /// <param name="email">Email to set on the login page as username.</param>
        /// <param name="loginType">Login Type.</param>
        /// <param name="toast">Toast to show.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>login url.</returns>
        Task<ResponseData<string>> GetLoginUrl(
            string codeChallenge,
            string state,
            string email = default,
            LoginType loginType = default,
            string toast = default,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates an access token from the provided login/authentication response.
        /// </summary>
        /// <param name="authenticationResponse"><see cref="AuthenticationResponse"/></param>
        /// <returns>token response.</returns>
        Task<ResponseData<TokenResponse>> GetApiToken(CreateTokenByCodeRequest authenticationResponse);

        /// <summary>
        /// Refreshes the provided token.
        /// </summary>
        /// <returns>token response.</returns>
        Task<ResponseData<TokenResponse>> RefreshToken();

        /// <summary>
        /// Get the Logout url
        /// </summary>
        /// <param name="accessToken">AccessToken of the user making the request</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>logout url</returns>
        Task<ResponseData<string>> GetLogoutUrl(string accessToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Reset the password for both app user and with IdentityServer
        /// </summary>
        /// <param name="email">Email address as username</param>
        /// <param name="verificationCode">Verification code received over email</param>
        /// <param name="password">New password</param>
        /// <param name="confirmPassword">Confirmation of new password</param>
        /// <returns>ResetPasswordResponse</returns>
        Task<ResponseData<ResetPasswordResponse>> ResetPassword(string email, string verificationCode, string password, string confirmPassword);

        /// <summary>
        /// Sends the request for password reset
        /// </summary>
        /// <param name="email">Email to send the reset password verification code</param>
        /// <param name="resendEmail">Indicates whether it is a attempt to send it again or send it for the first time.</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> SendPasswordResetInstruction(string email, bool resendEmail);

        /// <summary>
        /// Validates if the verification code is the same that was sent to the user
        /// </summary>
        /// <param name="email">Email address</param>
        /// <param name="verificationCode">Verification code</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> ValidateResetPasswordVerificationCode(string email, string verificationCode);

        /// <summary>
        /// Switch account by logging in in this Contact
        /// </summary>
        /// <param name="contactId">Which contact are we tryng to switch to</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData<bool>> SwitchAccount(string contactId);

        /// <summary>
        /// Gets the auto login url.
        /// </summary>
        /// <param name="request">One Time Token Request</param>
        /// <param name="pkce">Pkce values while testing</param>
        /// <returns>autologin url</returns>
        Task<ResponseData<string>> GetAutoLoginUrl(OneTimeTokenRequest request, Pkce pkce);
    }
}
