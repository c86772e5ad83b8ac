/*
 * Wraps the authentication and password-reset endpoints of the onboarding, login and logout APIs,
 * and takes redirect URLs, message ids and the client id from configuration. Each public method
 * builds a request DTO and runs the API call through the base class's ExecuteAsync. It then
 * returns ResponseData, either through a mapper function or through MapResponse, which pairs the
 * call's response with a payload taken from its data. Only SwitchAccount changes shared state:
 * after a successful switch it replaces the stored token and authentication type and rebuilds the
 * user context.
 */
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Configuration.Core;
using System.Threading;
using System.Threading.Tasks;
using LoginType = GalroNex.Pantheon.Models.Models.Common.LoginType;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class LoginRemoteService : DataManagerBase, ILoginRemoteService
    {
        private readonly IOnBoardingApi _onBoardingApi;
        private readonly ILoginApi _loginApi;
        private readonly ILogoutApi _logoutApi;
        private readonly IConfiguration _configuration;
        private readonly ITokenProvider _tokenProvider;
        /// <summary>
        /// Only SwitchAccount uses this service and the token provider, to reload user context once
        /// a new token is stored.
        /// </summary>
        private readonly IUserContextRemoteService _userContextManager;

        public LoginRemoteService(IOnBoardingApi onBoardingApi, ILoginApi loginApi, ILogoutApi logoutApi, IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler, IConfiguration configuration, ITokenProvider tokenProvider, IUserContextRemoteService userContextManager) : base(executionPolicy, exceptionHandler)
        {
            // The execution policy and exception handler go to the base class, which runs every
            // ExecuteAsync call in this class.
            _configuration = configuration;
            _tokenProvider = tokenProvider;
            _onBoardingApi = onBoardingApi;
            _loginApi = loginApi;
            _logoutApi = logoutApi;
            _userContextManager = userContextManager;
        }

        /// <summary>
        /// Returns the login URL from the response data, or null when the call yields no data;
        /// MapResponse still carries the response so callers can inspect its status.
        /// </summary>
        public async Task<ResponseData<string>> GetLoginUrl(string codeChallenge,
                                                            string state,
                                                            string email = null,
                                                            LoginType loginType = LoginType.Normal,
                                                            string toast = null,
                                                            CancellationToken cancellationToken = default)
        {
            // We pass in the pkce code verification to validate the auth token request later.
            var request = new LoginAuthParamsDto
            {
                CodeChallenge = codeChallenge,
                State = state,
                CodeChallengeMethod = CodeChallengeMethod.S256,
                IsEmployee = false,
                CallbackUrl = _configuration.GetString(AppSetting.AUTHORISATION_POLICY_LOGIN_CALLBACK_URI),
                RedirectUrl = _configuration.GetString(loginType == LoginType.Onboarding? AppSetting.AUTHORISATION_POLICY_LOGIN_WEB_BASKET_REDIRECT_URI : AppSetting.AUTHORISATION_POLICY_LOGIN_WEB_REDIRECT_URI),
                LoginHint = email,
                Language = Translator.Instance.CurrentCultureInfo.Name,
                PasswordlessSupported = true
            };

            // LoginMessageId comes from configuration for onboarding and forgot-password logins,
            // and from the caller's toast otherwise. For example, ForgotPassword with toast "x"
            // ignores "x", while Normal with no toast sends null. The redirect URL above is chosen
            // the same way, with Onboarding alone getting the basket redirect.
            switch (loginType)
            {
                case LoginType.Onboarding:
                    request.LoginMessageId = _configuration.GetString(AppSetting.AUTHORISATION_ONBOARDING_MESSAGE_ID);
                    break;
                case LoginType.ForgotPassword:
                    request.LoginMessageId = _configuration.GetString(AppSetting.AUTHORISATION_RESET_MESSAGE_ID);
                    break;
                default:
                    request.LoginMessageId = toast;
                    break;
            }

            // The cancellation token reaches only the API call, not the ExecuteAsync wrapper.
            var loginResponse = await ExecuteAsync<LoginAuthDto>(
                () => _onBoardingApi.GetLoginUrl(request, cancellationToken)
            ).ConfigureAwait(false);

            // The null-conditional keeps a failed call with no data from throwing, so the URL
            // becomes null.
            return MapResponse(loginResponse, loginResponse.Data?.LoginUrl);

        }

        /// <summary>
        /// Exchanges the authorization code from the login callback for a token and maps the DTO to
        /// TokenResponse inside ExecuteAsync.
        /// </summary>
        public async Task<ResponseData<TokenResponse>> GetApiToken(CreateTokenByCodeRequest authenticationResponse)
        {
            // Use the authorization server clientId required for mapping to right authorisation
            var createTokenDto = AuthenticationMapper.ToCreateTokenByCodeRequestDto(authenticationResponse, _configuration.GetString(AppSetting.AUTHORISATION_POLICY_LOGIN_CLIENT_ID));

            var response = await ExecuteAsync<TokenResponseDto, TokenResponse>(
                () => _onBoardingApi.CreateTokenByAuthorizationCode(createTokenDto),
                MapperFunctions.ToTokenResponse,
                Execution.AuthIgnoreTokenAdd // API call for the token, token not required 
            );

            return response;
        }

        /// <summary>
        /// Unlike GetApiToken, the mapping is done here after the call, so a missing payload gives
        /// a null TokenResponse while the response status is still kept.
        /// </summary>
        public async Task<ResponseData<TokenResponse>> RefreshToken()
        {
            // Asks the login API to renew the current token (PUT /login/token/refresh).
            var response = await ExecuteAsync<TokenResponseDto>(
                    () => _loginApi.RefreshToken(),
                    Execution.AuthIgnoreTokenAdd);

            return MapResponse(response, response.Data == null ? null : MapperFunctions.ToTokenResponse(response.Data));
        }

        public async Task<ResponseData<string>> GetLogoutUrl(string accessToken, CancellationToken cancellationToken = default)
        {
            // The same configured client id fills both of the first two arguments of the logout
            // call.
            var clientId = _configuration.GetString(AppSetting.AUTHORISATION_POLICY_LOGIN_CLIENT_ID);

            var logoutResponse = await ExecuteAsync<LogoutDto>(
                    () => _logoutApi.GetLogoutUrl(clientId, clientId, accessToken, cancellationToken)
                ).ConfigureAwait(false);

            // Yields null for the URL when the call returns no data.
            return MapResponse(logoutResponse, logoutResponse.Data?.LogoutUrl);
        }

        /// <summary>
        /// Runs the call with the same flag pair as the other two reset calls, because a user
        /// resetting a password is not logged in.
        /// </summary>
        public async Task<ResponseData<ResetPasswordResponse>> ResetPassword(string email, string verificationCode, string password, string confirmPassword)
        {
            var model = new ResetPasswordDto()
            {
                Email = email,
                VerificationCode = verificationCode,
                Password = password,
                ConfirmPassword = confirmPassword
            };

            var response = await ExecuteAsync<ResetPasswordResponseDto, ResetPasswordResponse>(() => _onBoardingApi.ResetPassword(model), MapperFunctions.ToResetPasswordResponse, Execution.AuthIgnoreTokenAdd | Execution.AuthIgnoreTokenRefresh);

            return response;
        }

        /// <summary>
        /// resendEmail is passed through unchanged to the API. The result carries no payload, only
        /// the response from ExecuteAsync.
        /// </summary>
        public async Task<ResponseData> SendPasswordResetInstruction(string email, bool resendEmail)
        {
            var model = new SendResetPasswordInstructionRequestDto
            {
                Email = email,
                ResendEmail = resendEmail
            };

            var response = await ExecuteAsync(() => _onBoardingApi.SendPasswordResetInstructions(model), Execution.AuthIgnoreTokenAdd | Execution.AuthIgnoreTokenRefresh).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Only checks the code; ResetPassword sends the code again with the new password, so it is
        /// not stored here.
        /// </summary>
        public async Task<ResponseData> ValidateResetPasswordVerificationCode(string email, string verificationCode)
        {
            var model = new ValidateVerificationCodeDto
            {
                Email = email,
                VerificationCode = verificationCode
            };

            var response = await ExecuteAsync(() => _onBoardingApi.ValidateResetPasswordVerificationCode(model), Execution.AuthIgnoreTokenAdd | Execution.AuthIgnoreTokenRefresh).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// The result is true only when the call succeeds, returns data, and the returned token
        /// passes IsValid. Any other outcome gives false and leaves the stored token and user
        /// context untouched.
        /// </summary>
        public async Task<ResponseData<bool>> SwitchAccount(string contactId)
        {
            var tokenResponse = await ExecuteAsync<TokenResponseDto>(
                    () => _loginApi.SwitchAccount(new SwitchAccountRequestDto { ContactId = contactId }),
                    Execution.AuthIgnoreTokenRefresh | Execution.AuthIgnoreTokenAdd
                ).ConfigureAwait(false);

            if (tokenResponse.Status == ResponseStatus.Success && tokenResponse.Data != null && tokenResponse.Data.Token.IsValid())
            {
                // Stores the authentication token : Should not be able to convert to a anonymous token.
                await _tokenProvider.SwitchToken(tokenResponse.Data.Token).ConfigureAwait(false);
                // The authentication type is set after the token so that both describe the new
                // account before the user context is rebuilt.
                await _tokenProvider.SetAuthenticationType(
                    AuthenticationMapper.ToAuthenticationType(tokenResponse.Data.AuthenticationType)).ConfigureAwait(false);

                // The context is initialised before user-specific preferences are cleared, which
                // removes what remained from the previous account.
                await _userContextManager.InitializeUserContext().ConfigureAwait(false);
                _userContextManager.ClearUserSpecificPreferences();
                return MapResponse(tokenResponse, true);
            }

            // The status of the switch call is still returned with false, so callers can tell a
            // failed call from a token that did not pass IsValid.
            return MapResponse(tokenResponse, false);
        }

        public async Task<ResponseData<string>> GetAutoLoginUrl(OneTimeTokenRequest request, Pkce pkce)
        {
            // This assignment changes the caller's request object, so the configured redirect URL
            // stays on it after the call.
            request.RedirectUrl = _configuration.GetString(AppSetting.AUTHORISATION_POLICY_LOGIN_AUTOLOGIN_REDIRECT_URI);
            
            var response = await ExecuteAsync<AutoLoginResponseDto>(
                () => _loginApi.GetAutoLoginUrl(AuthenticationMapper.ToOneTimeTokenRequestDto(request, pkce))
            ).ConfigureAwait(false);
            
            // Returns the auto-login redirect URL, or null when the call gives no data.
            return MapResponse(response, response.Data?.AutoLoginRedirectUrl);
        }
    }
}
