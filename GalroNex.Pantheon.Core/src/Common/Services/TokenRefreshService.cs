/*
 * Refreshes the authentication token in the background while the user is authenticated, at an
 * interval taken from the remote UI configuration. StartSilentRefresh replaces any running timer.
 * Each tick calls RefreshToken, and the timer stops once the user is no longer authenticated or a
 * refresh reports failure.
 */
using System.Timers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public class TokenRefreshService : ITokenRefreshService
    {
        private readonly IAuthService _authService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private Timer _timer;

        public TokenRefreshService(IAuthService authService, IUiConfigurationRemoteService uiConfigurationRemoteService)
        {
            _authService = authService;
            _uiConfigurationRemoteService = uiConfigurationRemoteService;
        }

        public bool IsRunning => _timer?.Enabled ?? false;

        public void StartSilentRefresh()
        {
            // Stopping first means repeated starts do not leave a second running timer.
            StopSilentRefresh();

            if (!_authService.IsAuthenticated)
            {
                return;
            }

            // A null interval becomes 0, and 0 or below leaves no timer running; for example, 300
            // seconds becomes a 300000 ms interval.
            int silentRefreshIntervalInSeconds = _uiConfigurationRemoteService.UiConfiguration.SilentRefreshIntervalInSeconds ?? 0;
            if (silentRefreshIntervalInSeconds > 0)
            {
                _timer = new Timer(silentRefreshIntervalInSeconds * 1000);
                _timer.Elapsed += OnTimerElapsed;
                _timer.Start();
            }
        }

        public void StopSilentRefresh()
        {
            if (_timer?.Enabled ?? false)
            {
                _timer.Stop();
                _timer.Elapsed -= OnTimerElapsed;
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// This is async void because it is an event handler. It runs on a thread-pool thread, and
        /// the timer keeps firing on its interval while the refresh is awaited.
        /// </summary>
        private async void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (_authService.IsAuthenticated)
            {
                bool isPerformed = await _authService.RefreshToken(false);
                if (!isPerformed)
                {
                    StopSilentRefresh();
                }
            }
            else
            {
                StopSilentRefresh();
            }
        }
    }
}
