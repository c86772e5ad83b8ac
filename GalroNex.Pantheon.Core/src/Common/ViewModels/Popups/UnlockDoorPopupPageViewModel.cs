/*
 * Drives a door-unlock popup. On navigation it asks the lock service to open the lock, then copies
 * each StateChanged event from that service into CurrentState and reports the Success and Error
 * outcomes to analytics. Connectivity events refresh the bound HasConnection value, and the popup
 * refuses navigation away from it while offline. Handlers are attached in the constructor and
 * detached by Destroy, or by Dismiss when connected. The connectivity handler is also removed on
 * app sleep and re-added on resume.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using Refit;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    public sealed class UnlockDoorPopupPageViewModel : BasePopupViewModel
    {
        private readonly ITelemetryService _telemetryService;
        private readonly IConnectivityTracker _connectivityTracker;
        private readonly ICaltetoLockService _caltetoLockService;
        /// <summary>
        /// Backing field for CurrentState; the setter goes through SetProperty so bound views are
        /// notified of each new state.
        /// </summary>
        private OpenDoorStates _currentState;

        public UnlockDoorPopupPageViewModel(IBaseService baseService, ITelemetryService telemetryService, IConnectivityTracker connectivityTracker,ICaltetoLockService caltetoLockService) : base(baseService)
        {
            _telemetryService = telemetryService;
            _connectivityTracker = connectivityTracker;
            _caltetoLockService = caltetoLockService;
            
            // Subscribing here, before OpenLock runs in OnNavigatedToAsync, means no state event
            // from the first unlock attempt is missed.
            Subscribe();
            CurrentState = OpenDoorStates.Loading;
            TryAgainCommand = new CustomAsyncCommand(InternalRetry);
            // CloseCommand runs Retry, which only writes a trace and dismisses the popup; it does
            // not retry the unlock.
            CloseCommand = new CustomAsyncCommand(Retry);
        }
        
        public IAsyncCommand TryAgainCommand { get; set; }
        public IAsyncCommand CloseCommand { get; set; }
        public OpenDoorStates CurrentState
        {
            get => _currentState;
            set => SetProperty(ref _currentState, value);
        }
        
        /// <summary>
        /// Read live from the tracker on every access, so bindings only see a change when
        /// OnPropertyChanged is raised for it.
        /// </summary>
        public bool HasConnection => _connectivityTracker.IsConnected;

        protected override async Task Dismiss()
        {
            // When offline, the handlers stay attached after dismissal and are only removed later
            // by Destroy.
            if (_connectivityTracker.IsConnected)
            {
                UnSubscribe();
            }
            await base.Dismiss();
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
            _telemetryService.TrackTraceEvent($"{nameof(UnlockDoorPopupPageViewModel)}: Navigated.");
            OnPropertyChanged(nameof(HasConnection));
            
            // OpenLock is not awaited; its outcome arrives through StateChanged and is handled by
            // OnStateChanged.
            _caltetoLockService.OpenLock();
        }

        public override Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // Leaving the popup is allowed only while connected, so when IsConnected is false any
            // navigation away is refused.
            return Task.FromResult(_connectivityTracker.IsConnected);
        }
        
        public override async Task OnAppResume()
        {
            await base.OnAppResume();
            // HasConnection is raised first because connectivity may have changed while no handler
            // was attached during sleep.
            OnPropertyChanged(nameof(HasConnection));
            _connectivityTracker.OnConnectivityChanged += ConnectivityChanged;
        }

        public override async Task OnAppSleep()
        {
            await base.OnAppSleep();
            _connectivityTracker.OnConnectivityChanged -= ConnectivityChanged;
        }

        public override void Destroy()
        {
            UnSubscribe();
        }

        private async Task Retry()
        {
            _telemetryService.TrackTraceEvent($"{nameof(UnlockDoorPopupPageViewModel)}: Retrying.");

            await Dismiss();
        }
        
        private async Task InternalRetry()
        {
            // Shows the loading state at once; a later StateChanged event from the service
            // replaces it.
            CurrentState = OpenDoorStates.Loading;
            // Awaited so the key load finishes before OpenLock is called with it.
            await _caltetoLockService.LoadMobileKey(false);
            _caltetoLockService.OpenLock();
        }
        
        
        private void Subscribe()
        {
            _caltetoLockService.StateChanged += OnStateChanged;
            _connectivityTracker.OnConnectivityChanged += ConnectivityChanged;
        }
        
        private void UnSubscribe()
        {
            _caltetoLockService.StateChanged -= OnStateChanged;
            _connectivityTracker.OnConnectivityChanged -= ConnectivityChanged;
        }

        private void ConnectivityChanged(object sender, bool isConnected)
        {
            OnPropertyChanged(nameof(HasConnection));
        }
        
        private void OnStateChanged(object sender, OpenDoorStates state)
        {
            // The new state is always stored, so the view shows every state, but only Success and
            // Error send unlock telemetry.
            CurrentState= state;
            
            switch (CurrentState)
            {
                case OpenDoorStates.Success:
                    AnalyticsService.DoorUnlockRequestTelemetry(true);
                    break;
                case OpenDoorStates.Error:
                    AnalyticsService.DoorUnlockRequestTelemetry(false);
                    break;
                default:
                    break;
            }
        }
    }
}
