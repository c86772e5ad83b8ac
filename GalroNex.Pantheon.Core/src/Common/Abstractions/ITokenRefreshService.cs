namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Refreshes the sign-in token on a timer while the user is signed in.
    /// </summary>
    public interface ITokenRefreshService
    {
        bool IsRunning { get; }

        void StartSilentRefresh();

        void StopSilentRefresh();
    }
}
