/*
 * Walks the user through enabling Bluetooth and, on Android, location services before a door can
 * be unlocked. It folds the result of each check into one OpenDoorStates value, where DoorIsClose
 * means nothing is missing and the other values name what still is. When the page is navigated to
 * (but not back to), it checks Bluetooth, then location on Android, and sets that state. Once
 * nothing is missing it initialises the lock SDK and loads a mobile key. The enable commands and
 * the StateChanged callback redo part of the check, then re-evaluate the Next command and the
 * prompt text in the same order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials.Interfaces;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Constants;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// The instance passes itself to the Bluetooth provider's permission request, so ShowError and
    /// StateChanged can be called back from there.
    /// </summary>
    public class BaseUnlockDoorInfoPageViewModel : BaseViewModel, IStateHandler
    {
        #region Private readonly properties

        private readonly IBluetoothProvider _bluetoothProvider;
        private readonly IPermissionsService _permissionsService;
        private readonly ITelemetryService _telemetryService;
        private readonly ILocationEnabledService _locationEnabledService;
        private readonly ICaltetoLockService _caltetoLockService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAsyncCommand _nextCommand;
        private readonly IAsyncCommand _enableBluetoothCommand;
        private readonly IAsyncCommand _enableLocationCommand;

        #endregion

        #region Private properties

        /// <summary>
        /// DoorIsClose means every check passed; Bluetooth, LocationService and
        /// BluetoothAndLocation say which services the user must still enable.
        /// </summary>
        private OpenDoorStates _currentState;
        private string _enableServiceString;

        #endregion

        #region Protected properties

        /// <summary>
        /// Cleared on forward navigation and set again after every Bluetooth check, so only the
        /// first automatic check on a visit may force a redirect to Settings.
        /// </summary>
        protected bool _bluetoothPermissionsAlreadyRequested;

        #endregion

        #region Public Commands Properties

        public IAsyncCommand NextCommand => _nextCommand;
        public IAsyncCommand EnableBluetoothCommand => _enableBluetoothCommand;
        public IAsyncCommand EnableLocationCommand => _enableLocationCommand;

        #endregion

        #region Public Control exposing properties

        /// <summary>
        /// This value is computed and raises no change notification, so every path that changes the
        /// state or the SDK initialisation must call RaiseCanExecuteChanged afterwards.
        /// </summary>
        public bool CanExecuteNextCommand => CurrentState == OpenDoorStates.DoorIsClose && _caltetoLockService.Initialised;
        public OpenDoorStates CurrentState
        {
            get => _currentState;
            set => SetProperty(ref _currentState, value);
        }
        public string EnableServiceString
        {
            get => _enableServiceString;
            set => SetProperty(ref _enableServiceString, value);
        }
        /// <summary>
        /// Joins two translated sentences with a platform newline.
        /// </summary>
        public string UnlockDoorDescription => $"{Translator[ResourceConstants.BluetoothAndLocationNeedText]}{Environment.NewLine}{Translator[ResourceConstants.OpenTheDoorWhenFacingIt]}";

        #endregion

        #region Ctor and overriden methods

        protected BaseUnlockDoorInfoPageViewModel(IBaseService baseService, IBluetoothProvider bluetoothProvider, IPermissionsService permissionsService, ILocationEnabledService locationEnabledService, ICaltetoLockService caltetoLockService, ITelemetryService telemetryService, IDeviceInfo deviceInfo) : base(baseService)
        {
            _bluetoothProvider = bluetoothProvider;
            _permissionsService = permissionsService;
            _locationEnabledService = locationEnabledService;
            _caltetoLockService = caltetoLockService;
            _telemetryService = telemetryService;
            _deviceInfo = deviceInfo;

            //  Sets the commands for the popup Binding
            _nextCommand = new CustomAsyncCommand(ExecuteNextCommand, () => CanExecuteNextCommand);
            _enableBluetoothCommand = new CustomAsyncCommand(ExecuteEnableBluetoothCommand);
            _enableLocationCommand = new CustomAsyncCommand(ExecuteEnableLocationCommand);

            // Initialisation errors reported by the lock service show a toast and re-evaluate
            // Next, whose enabled state depends on Initialised.
            _caltetoLockService.InitialisationError += CaltetoLockInitialisationError;
        }
        
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning from another page keeps the current state and skips the permission
            // prompts.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
                return;

            //  Resets the flag so the first Bluetooth check on this page is allowed to redirect
            //  the user to the Settings when the permissions are not enabled
            _bluetoothPermissionsAlreadyRequested = false;
            
            await CheckAccessEligibility();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Runs the full eligibility check with the loader shown; InitCaltetoSDK and ChangeTexts
        /// depend on CurrentState having been set first.
        /// </summary>
        protected async Task CheckAccessEligibility()
        {
            // First we check Bluetooth permissions
            ShowLoader();

            // The Settings redirect is only forced when this visit has not yet checked Bluetooth.
            OpenDoorStates bluetoothPermissionsEnabled = await CheckBluetoothPermissionsAsync(enforceRedirectToSettings: !_bluetoothPermissionsAlreadyRequested);

            // On platforms other than iOS and Android, CurrentState is left as it was, but SDK
            // initialisation and the text refresh still run.
            if(_deviceInfo.Platform == Xamarin.Essentials.DevicePlatform.iOS)
            {
                // In iOS the Location permissions are checked in the installation.
                CurrentState = bluetoothPermissionsEnabled;
            }
            else if(_deviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Android)
            {
                //  Second, we check location permissions and combine both states
                OpenDoorStates locationStateEnabled = await CheckLocationAccessAsync();

                if (bluetoothPermissionsEnabled == OpenDoorStates.Bluetooth && locationStateEnabled == OpenDoorStates.LocationService)
                {
                    CurrentState = OpenDoorStates.BluetoothAndLocation;
                }
                else
                {
                    // Exactly one service is missing here. If Bluetooth passed, the location
                    // result is used (for example, LocationService). If Bluetooth failed and
                    // location passed, the result is Bluetooth.
                    CurrentState = bluetoothPermissionsEnabled == OpenDoorStates.DoorIsClose ? locationStateEnabled : bluetoothPermissionsEnabled;
                }
            }

            // SDK initialisation is only attempted when CurrentState is DoorIsClose.
            await InitCaltetoSDK();
            
            // Re-evaluation runs after InitCaltetoSDK, because Initialised feeds
            // CanExecuteNextCommand.
            NextCommand.RaiseCanExecuteChanged();
            ChangeTexts();

            HideLoader();
        }

        protected virtual async Task ExecuteNextCommand()
        {
            await PopupService.ShowPopup<UnlockDoorPopupPageViewModel>(new NavigationParameters());
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Does nothing unless every check passed and the SDK is not yet initialised, so repeated
        /// calls after a success cost nothing. If InitSdk leaves Initialised false, an error toast
        /// is shown and no mobile key is loaded. Next then stays disabled until a later call
        /// succeeds.
        /// </summary>
        private async Task InitCaltetoSDK()
        {
            if(CurrentState == OpenDoorStates.DoorIsClose && !_caltetoLockService.Initialised)
            {
                ShowLoader();

                await _caltetoLockService.InitSdk();

                if(!_caltetoLockService.Initialised)
                {
                    ToastService.Error(string.Empty, Translator[ResourceConstants.SomethingWentWrong]);

                    HideLoader();

                    return;
                }

                await _caltetoLockService.LoadMobileKey();

                HideLoader();
            }
        }

        private void CaltetoLockInitialisationError(object sender, EventArgs e)
        {
            ToastService.Error(string.Empty, Translator[ResourceConstants.SomethingWentWrong]);

            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Asks the general permission service first and asks the Bluetooth provider only if that
        /// request is granted; a refusal at the first step skips the provider entirely.
        /// </summary>
        private async Task<OpenDoorStates> CheckBluetoothPermissionsAsync(bool enforceRedirectToSettings)
        {
            var result = await _permissionsService.Request(SystemPermission.BluetoothAccess, Translator[ResourceConstants.BluetootAccessHasToBeEnabled]);
            var bluetoothPermissionsEnabled = result;

            if (result)
            {
                bluetoothPermissionsEnabled = await _bluetoothProvider.RequestPermission(SystemPermission.BluetoothAccess, Translator[ResourceConstants.BluetootAccessHasToBeEnabled], enforceRedirectToSettings, this);
            }

            // Set whether or not permission was granted, so later automatic checks do not force
            // the Settings redirect again.
            _bluetoothPermissionsAlreadyRequested = true;

            return bluetoothPermissionsEnabled ? OpenDoorStates.DoorIsClose : OpenDoorStates.Bluetooth;
        }

        private async Task<OpenDoorStates> CheckLocationAccessAsync()
        {
            var locationPermission = await _permissionsService.Request(SystemPermission.Location, Translator[ResourceConstants.LocationPermissionsNotGrantedMessage]);

            // Location permission is granted but location services are off, so the user is offered
            // the location settings on the main thread.
            if (locationPermission && !_locationEnabledService.IsLocationEnabled())
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                {
                    await _locationEnabledService.SuggestOpenLocationSettings(Translator[ResourceConstants.LocationNeededForResult]);
                });
            }

            _telemetryService.TrackTraceEvent("UnlockDoorPage used to check if location is enabled", new Dictionary<string, string> { { "locationPermission", locationPermission.ToString() } });

            // IsLocationEnabled is read again here, so a user who switched location on from the
            // suggested settings already gets DoorIsClose.
            return locationPermission && _locationEnabledService.IsLocationEnabled() ? OpenDoorStates.DoorIsClose : OpenDoorStates.LocationService;
        }

        private async Task ExecuteEnableBluetoothCommand()
        {
            OpenDoorStates permissionState = await CheckBluetoothPermissionsAsync(enforceRedirectToSettings: true);

            // When both services were missing and Bluetooth now passes, only LocationService
            // remains; otherwise both stay missing. From any other state, the Bluetooth result
            // replaces CurrentState directly.
            if (CurrentState == OpenDoorStates.BluetoothAndLocation)
                CurrentState = permissionState == OpenDoorStates.DoorIsClose ? OpenDoorStates.LocationService : OpenDoorStates.BluetoothAndLocation;
            else
                CurrentState = permissionState;

            await InitCaltetoSDK();

            NextCommand.RaiseCanExecuteChanged();

            ChangeTexts();
        }

        private async Task ExecuteEnableLocationCommand()
        {
            OpenDoorStates state = await CheckLocationAccessAsync();

            // Mirrors the Bluetooth command. If both were missing and location now passes, only
            // Bluetooth remains.
            if (CurrentState == OpenDoorStates.BluetoothAndLocation)
                CurrentState = state == OpenDoorStates.DoorIsClose ? OpenDoorStates.Bluetooth : OpenDoorStates.BluetoothAndLocation;
            else
                CurrentState = state;

            await InitCaltetoSDK();

            NextCommand.RaiseCanExecuteChanged();

            ChangeTexts();
        }

        /// <summary>
        /// Maps the state to the prompt for the service still to enable; DoorIsClose and any other
        /// value clear the text.
        /// </summary>
        private void ChangeTexts()
        {
            switch (CurrentState)
            {
                case OpenDoorStates.Bluetooth:
                    EnableServiceString = Translator[ResourceConstants.OpenBluetoothText];
                    break;
                case OpenDoorStates.LocationService:
                    EnableServiceString = Translator[ResourceConstants.EnableLocationText];
                    break;
                case OpenDoorStates.BluetoothAndLocation:
                    EnableServiceString = Translator[ResourceConstants.EnableBluetoothAndLocationText];
                    break;
                default:
                    EnableServiceString = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Only records the message in telemetry; nothing is shown to the user.
        /// </summary>
        public void ShowError(string message)
        {
            _telemetryService.TrackTraceEvent(ResourceConstants.ShowErrorInBase, new Dictionary<string, string> { { "message", message } });
        }

        /// <summary>
        /// Location counts as missing if the state already said so, or, on Android, if location
        /// services are off right now. For example, with bluetoothEnabled true and a state of
        /// BluetoothAndLocation, the result is LocationService. With bluetoothEnabled false, the
        /// result is Bluetooth regardless of location.
        /// </summary>
        public async Task StateChanged(bool bluetoothEnabled)
        {
            bool locationMissing = CurrentState == OpenDoorStates.LocationService || CurrentState == OpenDoorStates.BluetoothAndLocation
                || (_deviceInfo.Platform == Xamarin.Essentials.DevicePlatform.Android && !_locationEnabledService.IsLocationEnabled());

            CurrentState = bluetoothEnabled ? (locationMissing ? OpenDoorStates.LocationService : OpenDoorStates.DoorIsClose) : OpenDoorStates.Bluetooth;

            await InitCaltetoSDK();

            NextCommand.RaiseCanExecuteChanged();

            ChangeTexts();
        }

        #endregion
    }
}
