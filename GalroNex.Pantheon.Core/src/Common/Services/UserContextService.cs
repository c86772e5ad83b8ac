/*
 * Wipes per-user state spread over several services in one call. It clears saved cookies, the
 * stored token, refresh token and authentication type, the remote user context, user-specific
 * preferences, and the cached network URL entry. It also resets the ICaltetoLockService state and
 * the account status.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class UserContextService : IUserContextService
    {
        private readonly ICookieService _cookieService;
        private readonly ITokenProvider _tokenProvider;
        private readonly IUserContextRemoteService _userContextRemoteService;
        private readonly IPreferences _preferences;
        private readonly IInMemoryCache _inMemoryCache;
        private readonly ICaltetoLockService _caltetoLockService;
        private readonly IAccountCoordinator _accountCoordinator;

        public UserContextService(
            ICookieService cookieService,
            ITokenProvider tokenProvider,
            IUserContextRemoteService userContextRemoteService,
            IPreferences preferences,
            IInMemoryCache inMemoryCache,
            ICaltetoLockService caltetoLockService,
            IAccountCoordinator accountCoordinator)
        {
            _cookieService = cookieService;
            _tokenProvider = tokenProvider;
            _userContextRemoteService = userContextRemoteService;
            _preferences = preferences;
            _inMemoryCache = inMemoryCache;
            _caltetoLockService = caltetoLockService;
            _accountCoordinator = accountCoordinator;
        }

        public void RemoveAllUserData()
        {
            // The steps run in sequence with no exception handling, so a throw from one step skips
            // every step after it.
            _cookieService.DeleteSavedCookies();
            _tokenProvider.RemoveToken();
            _userContextRemoteService.ClearUserContext();
            _preferences.ClearUserSpecificPreferences();
            // Only the network URL entry is removed from the in-memory cache; other cached entries
            // stay.
            _inMemoryCache.Remove(StorageNames.NetworkUrlInMemoryStorageName);
            _caltetoLockService.Reset();
            _accountCoordinator.ResetAccountStatus();
        }
    }
}
