/*
 * Runs the client side of a PKCE authorization-code login and keeps the resulting API token fresh.
 * Both validate methods look up the PKCE record stored for the callback's state and exchange the
 * code plus its verifier for a token. They then store the token and authentication type in the
 * token provider, initialise the user context and report progress through caller-supplied
 * callbacks. RefreshToken runs refreshes one at a time through a semaphore shared by every
 * instance and skips calls that arrive within ten seconds of the last attempt.
 * DeauthenticateUserAsync sends the current token to a logout endpoint using a per-key HTTP
 * client.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class AuthService : IAuthService, IEnableLogger
    {
        private readonly IExceptionHandler _exceptionHandler;
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly IPkceService _pkceService;
        private readonly ITokenProvider _tokenProvider;
        private readonly IUserContextRemoteService _userContextRemoteService;
        private readonly Pantheon.Api.Abstractions.IHttpClientFactory _httpClientFactory;
        private readonly IUserContextService _userContextService;
        /// <summary>
        /// Milliseconds RefreshToken waits for the semaphore before giving up.
        /// </summary>
        private const int SemaphoreWaitTime = 5000;
        /// <summary>
        /// Minimum gap in milliseconds between two refresh attempts, compared against
        /// _lastTokenRefresh unless bypassLastRefresh is set.
        /// </summary>
        private const int RefreshTokenTimeout = 10000;

        /// <summary>
        /// Static with an initial and maximum count of one, so at most one refresh runs at a time
        /// across all AuthService instances.
        /// </summary>
        private static readonly SemaphoreSlim RefreshTokenSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Per-instance time of the last refresh attempt in UTC; starting at DateTime.MinValue
        /// makes the first authenticated call always pass the interval check.
        /// </summary>
        private DateTime _lastTokenRefresh = DateTime.MinValue;

        public AuthService(IExceptionHandler exceptionHandler,
            ILoginRemoteService loginRemoteService,
            IPkceService pkceService,
            ITokenProvider tokenProvider,
            IUserContextRemoteService userContextRemoteService,
            Pantheon.Api.Abstractions.IHttpClientFactory httpClientFactory,
            IUserContextService userContextService)
        {
            _exceptionHandler = exceptionHandler;
            _loginRemoteService = loginRemoteService;
            _pkceService = pkceService;
            _tokenProvider = tokenProvider;
            _userContextRemoteService = userContextRemoteService;
            _httpClientFactory = httpClientFactory;
            _userContextService = userContextService;
        }

        /// <summary>
        /// True whenever the provider holds any non-empty token; no expiry is checked, and each
        /// access reads the provider afresh.
        /// </summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(_tokenProvider.Token);

        public string Token => _tokenProvider.Token;

        public AuthenticationType AuthenticationType => _tokenProvider.AuthenticationType;

        /// <summary>
        /// Returns true whenever the token endpoint reports success, including the case where no
        /// token arrives but an enterprise activation URL does; callers tell those apart through
        /// onCompletion's arguments.
        /// </summary>
        public async Task<bool> ValidateCodeAndStoreTokenAsync(AuthenticationCodeResponse authenticationCodeResponse,
            Action<bool, string> onCompletion,
            Func<Task> onRestartLoginFlow,
            Action onLoginStarted)
        {
            this.Log().LogMethodStart(tags: LoggerTags.AUTH_SERVICE);

            try
            {
                // Invoked before any await, so the caller is notified even if the PKCE lookup
                // later throws.
                onLoginStarted();

                var pkce = await _pkceService.GetPkceByState(authenticationCodeResponse.State);

                // An unknown state means no verifier matches this callback, so the caller is told
                // of failure first, then the login flow is restarted, and only then is the warning
                // logged.
                if (pkce is null)
                {
                    onCompletion(false, null);

                    await onRestartLoginFlow();

                    this.Log().Warn($"Wrong state on activation callback response - {authenticationCodeResponse.State}", LoggerTags.AUTH_SERVICE);
                    this.Log().LogMethodEnd("END - EARLY EXIT #1", LoggerTags.AUTH_SERVICE);

                    return false;
                }

                var tokenResponse = await _loginRemoteService.GetApiToken(
                    new CreateTokenByCodeRequest
                    {
                        Code = authenticationCodeResponse.Code,
                        CodeVerifier = pkce.CodeVerifier,
                        IsEmployee = false,
                        PreferredContactId = null
                    });

                if (tokenResponse.IsSuccessful)
                {
                    // An empty token with a URL present means nothing is stored and the URL is
                    // passed back with false. An empty token with no URL falls to the else branch
                    // and is stored as it is.
                    if (tokenResponse.Data.Token.IsNullOrEmpty() && !tokenResponse.Data.EnterpriseActivationUrl.IsNullOrEmpty())
                    {
                        onCompletion(false, tokenResponse.Data.EnterpriseActivationUrl);
                    }
                    else
                    {
                        this.Log().Debug("Activation succesful!", LoggerTags.AUTH_SERVICE);

                        // Token and authentication type are stored before InitializeUserContext
                        // runs; if that call throws, the token stays stored, the catch returns
                        // false and onCompletion is never called.
                        await _tokenProvider.SetToken(tokenResponse.Data.Token);
                        await _tokenProvider.SetAuthenticationType(tokenResponse.Data.AuthenticationType);

                        this.Log().Debug("Trying retrieve User Context", LoggerTags.AUTH_SERVICE);

                        await _userContextRemoteService.InitializeUserContext();

                        onCompletion(true, null);
                    }

                    this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                    return true;
                }

                onCompletion(false, null);

                this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                return false;

            }
            catch (Exception ex)
            {
                // Any exception lands here, including one thrown by a callback; the method then
                // returns false without calling onCompletion from this path.
                _exceptionHandler.HandleException(ex);

                this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                return false;
            }
        }

        /// <summary>
        /// Same exchange as ValidateCodeAndStoreTokenAsync but with no enterprise activation
        /// branch: a successful response always has its token stored, and onCompletion carries only
        /// the success flag.
        /// </summary>
        public async Task<bool> ValidateCodeAndRetrieveTokenAsync(AuthenticationCodeResponse authenticationCodeResponse,
            Action<bool> onCompletion,
            Func<Task> onRestartFlow,
            Action onAuthorizationStarted)
        {
            this.Log().LogMethodStart(tags: LoggerTags.AUTH_SERVICE);

            try
            {
                onAuthorizationStarted();

                var pkce = await _pkceService.GetPkceByState(authenticationCodeResponse.State);

                if (pkce == null)
                {
                    onCompletion(false);
                    await onRestartFlow();

                    this.Log().Warn($"Wrong state on activation callback response - {authenticationCodeResponse.State}", LoggerTags.AUTH_SERVICE);
                    this.Log().LogMethodEnd("END - EARLY EXIT #1", tags: LoggerTags.AUTH_SERVICE);
                    return false;
                }

                var tokenResp = await _loginRemoteService.GetApiToken(new CreateTokenByCodeRequest
                {
                    Code = authenticationCodeResponse.Code,
                    CodeVerifier = pkce.CodeVerifier,
                    IsEmployee = false,
                    PreferredContactId = null
                });

                if (tokenResp.IsSuccessful)
                {
                    this.Log().Debug("Activation succesful!", LoggerTags.AUTH_SERVICE);

                    await _tokenProvider.SetToken(tokenResp.Data.Token);
                    await _tokenProvider.SetAuthenticationType(tokenResp.Data.AuthenticationType);

                    this.Log().Debug("Trying retrieve User Context", LoggerTags.AUTH_SERVICE);

                    await _userContextRemoteService.InitializeUserContext();

                    onCompletion(true);

                    this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                    return true;
                }

                onCompletion(false);

                this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                return false;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);

                this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                return false;
            }
        }

        /// <summary>
        /// Returns true only when a refresh actually ran and succeeded; a skipped refresh, an
        /// unauthenticated state or a semaphore timeout all return false.
        /// </summary>
        public async Task<bool> RefreshToken(bool bypassLastRefresh = false)
        {
            this.Log().LogMethodStart(tags: LoggerTags.AUTH_SERVICE);

            var refreshTokenSucceeded = false;

            // If the semaphore is not acquired within five seconds, the method returns false
            // without refreshing and without releasing it.
            if (!await RefreshTokenSemaphore.WaitAsync(SemaphoreWaitTime))
            {
                this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

                return false;
            }

            try
            {
                // Example: if the last attempt was 4 s ago, the gap is 4000 ms, which is not above
                // 10000, so the call is skipped unless bypassLastRefresh is true. If it was 12 s
                // ago, the gap is 12000 ms and a refresh runs. With no token, no remote call is
                // made at all.
                if (IsAuthenticated
                    && ((DateTime.UtcNow - _lastTokenRefresh).TotalMilliseconds > RefreshTokenTimeout
                    || bypassLastRefresh))
                {
                    this.Log().Debug("Token Refresh triggered", LoggerTags.AUTH_SERVICE);

                    // Stamped before the remote call, so a failed or throwing attempt still blocks
                    // further non-bypassed attempts for the next ten seconds.
                    _lastTokenRefresh = DateTime.UtcNow;

                    var response = await _loginRemoteService.RefreshToken();

                    if (response.IsSuccessful)
                    {
                        await _tokenProvider.SetToken(response.Data.Token);
                        await _tokenProvider.SetAuthenticationType(response.Data.AuthenticationType);

                        refreshTokenSucceeded = true;
                    }
                    else
                    {
                        // A rejected refresh clears all user data held by the user context
                        // service, while the stored token is not touched here.
                        _userContextService.RemoveAllUserData();
                    }
                }
            }
            finally
            {
                // Released in finally so an exception from the remote call or the token provider
                // does not keep the semaphore held; that exception still reaches the caller, and
                // the end-of-method log is skipped.
                RefreshTokenSemaphore.Release();
            }

            this.Log().LogMethodEnd(tags: LoggerTags.AUTH_SERVICE);

            return refreshTokenSucceeded;
        }

        public async Task<Pkce> CreatePkce(bool savePkce = true)
        {
            // Passes savePkce through to the PKCE service unchanged and returns its result.
            var data = await _pkceService.CreatePkceData(savePkce);

            return data;
        }

        public async Task<bool> DeauthenticateUserAsync(string key, Uri logoutUri)
        {
            // The client is registered under key, and its base address is only the scheme, host
            // and port of logoutUri, dropping its path and query.
            var client = _httpClientFactory.CreateHttpClient(key, new ApiConfiguration(key, logoutUri.GetLeftPart(UriPartial.Authority)));
            // The current token is sent under the header name MyNames.Key; if no one is logged in,
            // this is whatever Token returns.
            client.DefaultRequestHeaders.Add(MyNames.Key, Token);

            var response = await client.GetAsync(logoutUri).ConfigureAwait(false);

            // Only status 200 counts as success, so other 2xx codes return false, and transport
            // exceptions from GetAsync are not caught here.
            return response.StatusCode == System.Net.HttpStatusCode.OK;
        }
    }
}
