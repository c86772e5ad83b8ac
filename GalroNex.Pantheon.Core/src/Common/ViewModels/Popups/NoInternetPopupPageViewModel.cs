using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

/// <summary>
/// Shown while the device is offline; closes itself once the connection is back. Signed-in users
/// with an account get the unlock-door help button.
/// </summary>
public sealed class NoInternetPopupPageViewModel : BaseNoInternetAccessViewModel, IPopupViewModel
{
    private readonly TaskCompletionSource<object> _result = new TaskCompletionSource<object>();

    public NoInternetPopupPageViewModel(
        IBaseService baseService,
        IConnectivityTracker connectivityTracker,
        IPreferences preferences,
        IAuthService authService)
        : base(baseService, connectivityTracker, preferences, authService)
    {
        // The popup has no dismiss button: only a restored connection closes it.
        DismissCommand = new Command(() => _ = TryDismiss(ConnectivityTracker.IsConnected));
    }

    public Task Result => _result.Task;

    public ICommand DismissCommand { get; }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        await SetUnlockDoorAccessStatus();

        // The connection may have come back while the popup was being pushed.
        await TryDismiss(ConnectivityTracker.IsConnected);
    }

    protected override Task TryDismiss(bool hasConnection)
    {
        if (hasConnection)
        {
            _result.TrySetResult(null);
        }

        return Task.CompletedTask;
    }
}
