/*
 * Login contract: building authorization and auto-login URLs, starting and continuing login,
 * logging out, and refreshing the token or logging out on failure.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Models.Models.Common;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public interface ILoginService
    {
        Task<string> GetAuthorizationUrl(bool clearCookies=false, string email=null, LoginType loginType=default);
        /// <summary>
        /// Returns an unnamed tuple of a string and a bool, so callers must read Item1 and Item2.
        /// </summary>
        Task<(string, bool)> GetAutoLoginUrl(string authSecureLinkInfo);
        /// <summary>
        /// Same callback shape as IAuthService.ValidateCodeAndStoreTokenAsync, plus a
        /// forgot-password action.
        /// </summary>
        Task<bool> TryContinueLoginAsync(Uri uri, Action<bool, string> onCompletion, Action onForgotPassword, Func<Task> onRestartLoginFlow, Action onLoginStarted);
        Task<bool> TryLoginAsync(string email=null, LoginType loginType=default, string toast=null, CancellationToken cancellationToken=default(CancellationToken));
        Task LogoutAsync(CancellationToken cancellationToken=default(CancellationToken));
        Task<bool> TryRefreshTokenOrLogOut(bool bypassLastRefresh=false);

        bool IsLoggedIn { get; }
    }
}
