/*
 * Authentication contract covering sign-out by key and logout URI, PKCE creation, token refresh
 * and code-for-token exchange, with read-only state for the auth type, signed-in flag and token.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Authentication;
    using GalroNex.Pantheon.Models.Models.Common;
    using System;
    using System.Threading.Tasks;

    public interface IAuthService
    {
        Task<bool> DeauthenticateUserAsync(string key, Uri logoutUri);
        /// <summary>
        /// savePkce defaults to true, so callers that only need a throwaway value must pass false.
        /// </summary>
        Task<Pkce> CreatePkce(bool savePkce=true);
        Task<bool> RefreshToken(bool bypassLastRefresh=false);
        /// <summary>
        /// The completion callback receives only a bool, unlike ValidateCodeAndStoreTokenAsync
        /// below, whose callback also receives a string.
        /// </summary>
        Task<bool> ValidateCodeAndRetrieveTokenAsync(AuthenticationCodeResponse authenticationCodeResponse, Action<bool> onCompletion, Func<Task> onRestartFlow, Action onAuthorizationStarted);
        Task<bool> ValidateCodeAndStoreTokenAsync(AuthenticationCodeResponse authenticationCodeResponse, Action<bool, string> onCompletion, Func<Task> onRestartLoginFlow, Action onLoginStarted);

        AuthenticationType AuthenticationType { get; }
        bool IsAuthenticated { get; }
        string Token { get; }
    }
}
