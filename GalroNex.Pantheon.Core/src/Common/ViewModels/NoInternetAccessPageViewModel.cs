/*
 * Shows the no-connectivity screen and restores the session when TryDismiss is called with a
 * connection. It does this by running application initialization again. On arrival it finishes the
 * base navigation handling before setting the door access status. When there is no connection,
 * nothing happens.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;

using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Common.ViewModels;

/// <summary>
/// Displays a view prompting the user to enable connectivity.
/// </summary>
public sealed class NoInternetAccessPageViewModel : BaseNoInternetAccessViewModel
{
    private readonly IInitializator _initializator;

    #region Constructors

    public NoInternetAccessPageViewModel(
        IBaseService baseService,
        IConnectivityTracker connectivityTracker,
        IInitializator initializator,
        IPreferences preferences,
        IAuthService authService)
        : base(baseService, connectivityTracker, preferences, authService)
    {
        _initializator = initializator;
    }

    #endregion Constructors

    #region Methods

    public async override Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        await SetUnlockDoorAccessStatus();
    }

    /// <summary>
    /// When hasConnection is false, this returns without any action.
    /// </summary>
    protected async override Task TryDismiss(bool hasConnection)
    {
        if (hasConnection)
        {
            await RestoreSessionAsync().ConfigureAwait(false);
        }
        else
            return;
    }

    private async Task RestoreSessionAsync()
    {
        // ConfigureAwait(false) lets the rest of this chain continue off the captured context, so
        // code after it must not touch UI state directly.
        await _initializator.InitializeApplicationAsync(needInitialize: true).ConfigureAwait(false);
    }

    #endregion Methods
}
