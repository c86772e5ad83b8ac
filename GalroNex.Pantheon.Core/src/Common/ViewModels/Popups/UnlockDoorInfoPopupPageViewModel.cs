/*
 * Backs a popup in the unlock-door flow that waits while the device is offline. It completes its
 * Result and lets navigation away proceed as soon as the connectivity tracker reports a
 * connection. It checks connectivity on navigation, on connectivity change events and on app
 * resume. The event handler is attached in the constructor and again on resume, and removed on
 * sleep and destroy, so events are handled only while the app is in the foreground.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.QuickAccess;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups;

public sealed class UnlockDoorInfoPopupPageViewModel : BaseUnlockDoorInfoPageViewModel,
    IPopupViewModel
{
    private readonly IConnectivityTracker _connectivityTracker;
    /// <summary>
    /// Used only as a completion signal; the result is always null.
    /// </summary>
    private readonly TaskCompletionSource<object> _taskCompletionSource;

    public UnlockDoorInfoPopupPageViewModel(
        IBaseService baseService,
        IBluetoothProvider bluetoothProvider,
        IPermissionsService permissionsService,
        ILocationEnabledService locationEnabledService,
        ICaltetoLockService caltetoLockService,
        ITelemetryService telemetryService,
        IDeviceInfo deviceInfo, 
        IConnectivityTracker connectivityTracker)
        : base(baseService,
            bluetoothProvider,
            permissionsService,
            locationEnabledService,
            caltetoLockService,
            telemetryService,
            deviceInfo)
    {
        _connectivityTracker = connectivityTracker;
        _taskCompletionSource = new TaskCompletionSource<object>();

        _connectivityTracker.OnConnectivityChanged += OnConnectivityChanged;
            
        DismissCommand = new Command(OnDismiss);
    }
        
    public ICommand DismissCommand { get; }
        
    public Task Result => _taskCompletionSource.Task;
    
    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
        CancellationToken cancellationToken)
    {
        // Checked before the base navigation logic, so a popup opened while already connected
        // completes at once.
        DismissIfConnected();

        await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
    }

    /// <summary>
    /// Navigating away is allowed only while connected.
    /// </summary>
    public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters) => 
        Task.FromResult(_connectivityTracker.IsConnected);
        
    public override async Task OnAppResume()
    {
        await base.OnAppResume();

        DismissIfConnected();

        // Re-attaches the handler that OnAppSleep removed.
        _connectivityTracker.OnConnectivityChanged += OnConnectivityChanged;
            
        // Re-runs the base access check after resuming, since state may have changed while the app
        // slept.
        await CheckAccessEligibility();
    }
        
    public override async Task OnAppSleep()
    {
        await base.OnAppSleep();

        _connectivityTracker.OnConnectivityChanged -= OnConnectivityChanged;
    }
        
    protected override async Task ExecuteNextCommand()
    {
        // Completes the popup's result before the base step continues the flow.
        OnDismiss();

        await base.ExecuteNextCommand();
    }

    private void OnConnectivityChanged(object sender, bool isConnected) => DismissIfConnected();

    private void DismissIfConnected()
    {
        if (_connectivityTracker.IsConnected)
        {
            OnDismiss();
        }
    }

    /// <summary>
    /// TrySetResult makes repeated dismissals from events, resume and commands harmless; only the
    /// first completes the task.
    /// </summary>
    private void OnDismiss() => _taskCompletionSource.TrySetResult(null);

    /// <summary>
    /// Removes the handler so connectivity events no longer reach this view model after it is
    /// destroyed.
    /// </summary>
    public override void Destroy() =>
        _connectivityTracker.OnConnectivityChanged -= OnConnectivityChanged;
}
