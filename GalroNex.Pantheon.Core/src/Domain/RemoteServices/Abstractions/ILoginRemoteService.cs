using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Authentication;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;

/// <summary>
/// Remote sign-in calls: getting the login and logout URLs, exchanging an authorisation code for
/// API tokens, refreshing tokens, the password reset flow based on a one-time password sent by
/// email, and switching account by contact ID. GetLoginUrl needs a code challenge and a state
/// value, and can also take an email, a login type and a toast. ResetPassword takes the new
/// password twice, once as confirmation.
/// </summary>
public interface ILoginRemoteService
{
    /// <summary>
    /// Gets the login URL.
    /// </summary>
    Task<ResponseData<string>> GetLoginUrl(string codeChallenge, string state, string email = null, LoginType loginType = LoginType.Default, string toast = null, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the Pantheon API token.
    /// </summary>
    Task<ResponseData<TokenResponse>> GetApiToken(CreateTokenByCodeRequest authenticationResponse);
        
    /// <summary>
    /// Uses a refresh token to refresh the tokens.
    /// </summary>
    Task<ResponseData<TokenResponse>> RefreshToken();

    /// <summary>
    /// Gets the logout URL.
    /// </summary>
    Task<ResponseData<string>> GetLogoutUrl(string accessToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// Resets the password in a non-authenticated/anonymous mode.
    /// </summary>
    /// <param name="email">Email address associated with the account.</param>
    /// <param name="otp">OTP received as part of password reset instruction over email.</param>
    /// <param name="password">The new password.</param>
    /// <param name="confirmPassword">The confirmation password.</param>
    /// <returns>The response after attempting password reset.</returns>
    Task<ResponseData<ResetPasswordResponse>> ResetPassword(string email, string otp, string password, string confirmPassword);

    /// <summary>
    /// Sends reset password instruction to mail id provided using one time password (OTP).
    /// </summary>
    /// <param name="email">The email address associated with the target account.</param>
    /// <param name="resendEmail">A value indicating whether the instructions is to be resent or not.</param>
    Task<ResponseData> SendPasswordResetInstruction(string email, bool resendEmail);

    /// <summary>
    /// Validated one time password received over email as part of password reset instruction.
    /// </summary>
    /// <param name="email">The email address associated with the target account.</param>
    /// <param name="otp">The one time password received via email.</param>
    Task<ResponseData> ValidateResetPasswordOtp(string email, string otp);

    /// <summary>
    /// Switch user account 
    /// </summary>
    Task<ResponseData<bool>> SwitchAccount(string contactId);
}
