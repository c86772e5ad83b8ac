/*
 * Runs the app's login, auto-login, logout and token-refresh flows by coordinating an auth
 * service, a remote login service, cookie clearing, navigation and a silent token refresher.
 * TryLoginAsync and GetAuthorizationUrl each create a new PKCE value, keep it in _pkce and send
 * its challenge and state with the login URL request, while GetAutoLoginUrl passes whatever value
 * is stored at that moment. TryContinueLoginAsync handles redirect URIs, exchanges an
 * authorization code and starts silent refresh when that succeeds. Logout and a failed refresh
 * both stop silent refresh, remove user data and clear cookies. Every public method except
 * TryContinueLoginAsync hands exceptions to the exception handler and returns a failure value or,
 * for LogoutAsync, nothing.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using LoginType = GalroNex.Pantheon.Models.Models.Common.LoginType;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class LoginService : ILoginService, IEnableLogger
    {
        private readonly IAuthService _authService;
        private readonly ILoginRemoteService _loginRemoteService;
        private readonly ICookieManager _cookieManager;
        private readonly INavigationService _navigationService;
        private readonly IExceptionHandler _exceptionHandler;
        private readonly IConfiguration _configuration;
        private readonly IUserContextService _userContextService;
        private readonly ITokenRefreshService _tokenRefreshService;

        /// <summary>
        /// Replaced by each call to TryLoginAsync or GetAuthorizationUrl and read by
        /// GetAutoLoginUrl, so its value depends on which of those ran last.
        /// </summary>
        private Pkce _pkce;

        /// <summary>
        /// Resolves all eight dependencies from the wrapper once, at construction.
        /// </summary>
        public LoginService(
            IDependencyWrapper<ILoginService> dependencyWrapper)
        {
            _authService = dependencyWrapper.Get<IAuthService>();
            _loginRemoteService = dependencyWrapper.Get<ILoginRemoteService>();
            _cookieManager = dependencyWrapper.Get<ICookieManager>();
            _navigationService = dependencyWrapper.Get<INavigationService>();
            _exceptionHandler = dependencyWrapper.Get<IExceptionHandler>();
            _configuration = dependencyWrapper.Get<IConfiguration>();
            _userContextService = dependencyWrapper.Get<IUserContextService>();
            _tokenRefreshService = dependencyWrapper.Get<ITokenRefreshService>();
        }

        public bool IsLoggedIn => _authService.IsAuthenticated;

        /// <summary>
        /// Creates a PKCE value with argument true and requests a login URL. Only if that request
        /// succeeds are cookies cleared and the web authentication page opened with the URL.
        /// Returns the request's success flag, or false after any exception.
        /// </summary>
        public async Task<bool> TryLoginAsync(
            string email = null,
            LoginType loginType = LoginType.Login,
            string toast = null,
            CancellationToken cancellationToken = default)
        {
            this.LogMethodStart();

            try
            {
                _pkce = await _authService.CreatePkce(true);

                var response = await _loginRemoteService.GetLoginUrl(_pkce.CodeChallenge, _pkce.State, email, loginType, toast, cancellationToken);

                if (response.IsSuccessful)
                {
                    await _cookieManager.ClearAllCookiesAsync();

                    var navigationParameters = new NavigationParameters
                    {
                        { KnownNavigationParameters.Url, response.Data },
                    };

                    await _navigationService.NavigateAsync<WebAuthenticationPageViewModel>(navigationParameters);
                }

                return response.IsSuccessful;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);

                return false;
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Handles a URI reached during web authentication. A URI whose path starts with the
        /// configured home page path calls onForgotPassword and returns false. Otherwise the result
        /// depends on an authorization code being present in the query. There is no catch block, so
        /// exceptions from parsing or validation reach the caller.
        /// </summary>
        public async Task<bool> TryContinueLoginAsync(
            Uri uri,
            Action<bool, string> onCompletion,
            Action onForgotPassword,
            Func<Task> onRestartLoginFlow,
            Action onLoginStarted)
        {
            this.LogMethodStart();

            try
            {
                // StartsWith uses the default culture-sensitive comparison and matches any longer
                // path too: with a configured value of "/home", "/homepage" also counts as home.
                var isHome = uri.AbsolutePath.StartsWith(_configuration.GetString(Constants.AppSetting.PAGE_HOME_KEY));

                // Handle navigation
                if (isHome)
                {
                    onForgotPassword();

                    return false;
                }

                // Values are URL-decoded; for example "?code=abc&state=x" yields two entries, and
                // the whole dictionary, not only the code, goes into AuthenticationCodeResponse.
                var querystring = HttpUtility.ParseQueryString(uri.Query);

                var queryDictionary = querystring.ToDictionary();

                if (queryDictionary.ContainsKey(Constants.ResponseKeys.AUTHORIZATION_CODE))
                {
                    var result = await _authService.ValidateCodeAndStoreTokenAsync(new AuthenticationCodeResponse(queryDictionary), onCompletion, onRestartLoginFlow, onLoginStarted);

                    // Silent refresh starts only after the code was validated and the token
                    // stored.
                    if (result)
                        _tokenRefreshService.StartSilentRefresh();

                    return result;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Decodes the base64url link info into UTF-8 JSON describing a one-time token. The second
        /// tuple item is false only when the remote auto-login succeeded. Otherwise it is true, and
        /// the URL is empty, a regular login URL or a sign-up URL. An empty input, a bad encoding
        /// or bad JSON throws inside the try and ends as (string.Empty, true).
        /// </summary>
        public async Task<(string, bool)> GetAutoLoginUrl(string authSecureLinkInfo)
        {
            this.LogMethodStart();

            try
            {
                if (authSecureLinkInfo.IsNullOrEmpty())
                {
                    throw new ArgumentException("Can not start login process because Secure link info is empty.");
                }

                var infoBytes = Base64Url.Decode(authSecureLinkInfo);

                var model = JsonConvert.DeserializeObject<OneTimeTokenRequest>(Encoding.UTF8.GetString(infoBytes));

                // A link whose expiration is still later than the current UTC time takes the
                // auto-login path; an expired one goes to sign-up.
                if (model.ExpirationDate > DateTime.UtcNow)
                {
                    // Sends the PKCE value left by the last TryLoginAsync or GetAuthorizationUrl
                    // call. Because of ConfigureAwait(false), the fallback calls below, including
                    // cookie clearing, may run off the original context.
                    var loginResponse = await _loginRemoteService.GetAutoLoginUrl(model, _pkce).ConfigureAwait(false); // Puts the rest of the method on the ThreadPool

                    if (loginResponse.IsSuccessful)
                    {
                        return (loginResponse.Data, false);
                    }
                    else if (loginResponse.StatusCode == 400)
                    {
                        // A 400 status gives no fallback URL, unlike the other failures.
                        return (string.Empty, true);
                    }
                    else
                    {
                        // Start regular login flow
                        var logonUrl = await GetAuthorizationUrl(clearCookies: true, email: model.Email);

                        return (logonUrl, true);
                    }
                }
                else
                {
                    // Start login but as a sign-up this time
                    var logonUrl = await GetAuthorizationUrl(clearCookies: true, email: model.Email, loginType: LoginType.SignUp);

                    return (logonUrl, true);
                }
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);

                return (string.Empty, true);
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Unlike TryLoginAsync, creates the PKCE value with argument false and does not navigate.
        /// It returns the response data without checking success, or string.Empty after an
        /// exception. Cookies are cleared on request whatever the response was.
        /// </summary>
        public async Task<string> GetAuthorizationUrl(bool clearCookies = false, string email = null, LoginType loginType = LoginType.Login)
        {
            this.LogMethodStart();

            try
            {
                _pkce = await _authService.CreatePkce(false);

                var response = await _loginRemoteService.GetLoginUrl(_pkce.CodeChallenge, _pkce.State, email, loginType);

                if (clearCookies)
                {
                    await _cookieManager.ClearAllCookiesAsync();
                }

                return response.Data;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);

                return string.Empty;
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Stopping refresh and removing user data happen before the remote call, so they take
        /// effect even when that call fails. Deauthentication and cookie clearing happen only after
        /// a successful response.
        /// </summary>
        public async Task LogoutAsync(CancellationToken cancellationToken = default)
        {
            this.LogMethodStart();

            try
            {
                // The token is captured before user data is removed and is then sent with the
                // logout URL request.
                var token = _authService.Token;

                _tokenRefreshService.StopSilentRefresh();
                _userContextService.RemoveAllUserData();

                var response = await _loginRemoteService.GetLogoutUrl(token, cancellationToken);

                if (response.IsSuccessful)
                {
                    var logoutUrl = response.Data;

                    // A relative or malformed URL throws here, skipping deauthentication and
                    // cookie clearing.
                    var logoutResult = new Uri(logoutUrl);

                    await _authService.DeauthenticateUserAsync("Logout", logoutResult);

                    await _cookieManager.ClearAllCookiesAsync();
                }
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Returns false at once, with no cleanup, when the user is not authenticated. When a
        /// refresh fails, local state is cleared and the login welcome page is shown on the main
        /// thread. This path makes no remote logout call and does not call DeauthenticateUserAsync.
        /// Returns whether the token was refreshed.
        /// </summary>
        public async Task<bool> TryRefreshTokenOrLogOut(bool bypassLastRefresh = false)
        {
            this.LogMethodStart();

            try
            {
                if (!_authService.IsAuthenticated)
                {
                    return false;
                }

                var wasTokenRefreshed = await _authService.RefreshToken(bypassLastRefresh);

                if (!wasTokenRefreshed)
                {
                    _tokenRefreshService.StopSilentRefresh();
                    _userContextService.RemoveAllUserData();
                    await _cookieManager.ClearAllCookiesAsync();
                    await DeviceExtensions.InvokeOnMainThreadAsync(ShowLoginWelcomePageAsync);
                }

                return wasTokenRefreshed;
            }
            catch (Exception ex)
            {
                _exceptionHandler.HandleException(ex);

                return false;
            }
            finally
            {
                this.LogMethodEnd();
            }
        }

        /// <summary>
        /// Replaces the main page with a navigation page rooted at the login welcome page, then
        /// holds the caller for a further 500 ms before completing.
        /// </summary>
        private async Task ShowLoginWelcomePageAsync()
        {
            await _navigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();

            await Task.Delay(500);
        }
    }
}
