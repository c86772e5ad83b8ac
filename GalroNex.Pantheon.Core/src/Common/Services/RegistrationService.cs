/*
 * Runs a sign-up flow that happens in an external web page and then turns the code it returns into
 * tokens. TryRegisterAsync creates a PKCE pair and asks the remote service for a registration URL
 * bound to the challenge and state. It then clears cookies and opens the web authentication page
 * with that URL. When the page redirects, TryContinueRegistrationAsync reads the code from the
 * redirect URI and passes it to the auth service for validation and token retrieval. On success it
 * starts silent token refresh.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Logger;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Authentication;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public class RegistrationService : IRegistrationService, IEnableLogger
    {
        private readonly IAuthService _authService;
        private readonly IRegistrationRemoteService _registrationRemoteService;
        private readonly ICookieManager _cookieManager;
        private readonly INavigationService _navigationService;
        private readonly IExceptionHandler _exceptionHandler;
        private readonly ITokenRefreshService _tokenRefreshService;

        public RegistrationService(
            IAuthService authService,
            IRegistrationRemoteService registrationRemoteService,
            ICookieManager cookieManager,
            INavigationService navigationService,
            IExceptionHandler exceptionHandler,
            ITokenRefreshService tokenRefreshService)
        {
            _authService = authService;
            _registrationRemoteService = registrationRemoteService;
            _cookieManager = cookieManager;
            _navigationService = navigationService;
            _exceptionHandler = exceptionHandler;
            _tokenRefreshService = tokenRefreshService;
        }

        /// <summary>
        /// Returns false both when the remote call reports failure and when any exception is
        /// thrown. Exceptions go to the exception handler and never reach the caller.
        /// </summary>
        public async Task<bool> TryRegisterAsync(INavigationParameters navigationParameters = null, CancellationToken cancellationToken = default)
        {
            this.Log().LogMethodStart();

            try
            {
                var pkce = await _authService.CreatePkce(true);

                var response = await _registrationRemoteService.GetRegistrationExternalUrl(pkce.CodeChallenge, pkce.State, cancellationToken);

                if (response.IsSuccessful)
                {
                    // Cookies are cleared before navigating, so the web page cannot pick up
                    // cookies held from an earlier session.
                    await _cookieManager.ClearAllCookiesAsync();

                    // When the caller supplies parameters, that same object receives the two
                    // entries below, so the caller's instance is changed.
                    var navigationParametersToAdd = navigationParameters ?? new NavigationParameters();

                    navigationParametersToAdd.Add(NavigationParameterKeys.CallbackUrl, response.Data);
                    // This flag tells the web authentication page that it is handling registration
                    // rather than plain sign-in.
                    navigationParametersToAdd.Add(NavigationParameterKeys.IsRegistrationFlow, true);

                    await _navigationService.NavigateAsync<WebAuthenticationPageViewModel>(navigationParametersToAdd);
                }

                return response.IsSuccessful;
            }
            catch (Exception e)
            {
                _exceptionHandler.HandleException(e);
                return false;
            }
            finally
            {
                this.Log().LogMethodEnd();
            }
        }

        /// <summary>
        /// Unlike TryRegisterAsync, this method has no catch block. A null uri or an exception from
        /// the auth service propagates to the caller, and the finally block only logs. The three
        /// callbacks are passed to the auth service unchanged.
        /// </summary>
        public async Task<bool> TryContinueRegistrationAsync(
            Uri uri,
            Action<bool>? onCompletion,
            Func<Task>? onRestartRegistrationFlow,
            Action? onAuthorizationStarted)
        {
            this.Log().LogMethodStart();

            try
            {
                var queryParams = HttpUtility.ParseQueryString(uri.Query);
                var queryParamsDictionary = queryParams.ToDictionary();

                // A redirect whose query lacks the code key, such as one with an empty query,
                // returns false without calling the auth service or starting refresh.
                if (queryParamsDictionary.ContainsKey(ContractKeys.Code))
                {
                    var isSuccessful =
                        await _authService.ValidateCodeAndRetrieveTokenAsync(new AuthenticationCodeResponse(queryParamsDictionary), onCompletion, onRestartRegistrationFlow, onAuthorizationStarted);

                    if (isSuccessful)
                    {
                        // Silent refresh starts only after validation and token retrieval report
                        // success.
                        _tokenRefreshService.StartSilentRefresh();
                    }

                    return isSuccessful;
                }

                return false;
            }
            finally
            {
                this.Log().LogMethodEnd();
            }
        }
    }
}
