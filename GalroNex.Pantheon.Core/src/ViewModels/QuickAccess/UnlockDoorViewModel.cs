/*
 * Drives the door-unlock tab through a state value that the view binds to. Checks start in the
 * description state and move to the Bluetooth turn-on state when Bluetooth permission is refused.
 * Afterwards, the provider's state callbacks switch between those two states. The checks run on
 * navigation to the page and again each time the tab is switched to, each wrapped in the loader.
 * Grant results for Bluetooth and location, and errors reported through ShowError, are sent as
 * analytics events, and the Next command opens the unlock popup.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.ViewModels.Search.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.ViewModels;
using OpenDoorState = GalroNex.Pantheon.Models.Models.QuickAccess.OpenDoorStates;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Quick-access tab that checks Bluetooth, and on Android also location, before the user can
    /// unlock a door.
    /// </summary>
    public class UnlockDoorViewModel : BaseViewModel, ITabSwitchedToAware, IStateHandler
    {
        private readonly IPopupService _popupService;
        private readonly IBluetoothProvider _bluetoothProvider;
        private readonly IPermissionsService _permissionsService;
        private readonly ITelemetryService _telemetryService;
        private readonly ILocationEnabledService _locationEnabledService;

        /// <summary>
        /// Holds the current step of the unlock flow. Both the checks and the Bluetooth state
        /// callback write it.
        /// </summary>
        private OpenDoorState _currentState;

        public UnlockDoorViewModel(IBaseService baseService,
            IBluetoothProvider bluetoothProvider,
            IPermissionsService permissionsService,
            ILocationEnabledService locationEnabledService,
            ITelemetryService telemetryService)
            : base(baseService)
        {
            _bluetoothProvider = bluetoothProvider;
            _popupService = baseService.PopupService;
            _permissionsService = permissionsService;
            _locationEnabledService = locationEnabledService;
            _telemetryService = telemetryService;

            NextCommand = new AsyncCommand(ExecuteNextCommand);
        }


        #region Properties

        public IAsyncCommand NextCommand { get; }

        public OpenDoorState CurrentState
        {
            get => _currentState;
            set => SetProperty(ref _currentState, value);
        }

        /// <summary>
        /// Joins two translated texts with a line break and a closing period. It is rebuilt on
        /// every read and raises no change notice of its own.
        /// </summary>
        public string UnlockDoorDescription => $"{Translator["QUICK_ACCESS.UNLOCK_DOOR.UNLOCK_DOOR_VIEW.ACCESS_PROVIDED.DESCRIPTION"]}{Environment.NewLine}{Translator["QUICK_ACCESS.UNLOCK_DOOR.UNLOCK_DOOR_POPUP.LOADING.TITLE"]}.";

        #endregion

        #region Methods

        public async Task OnSwitchedTo(
            CancellationToken cancellationToken = new CancellationToken())
        {
            // Only the loader is shown here; the eligibility check also shows it and then hides
            // it.
            ShowLoader(false);
            await CheckAccessEligibility();
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            await CheckAccessEligibility();
        }

        private async Task CheckAccessEligibility()
        {
            ShowLoader(false);
            // Resetting first clears any turn-on state left over from an earlier pass before the
            // Bluetooth request runs.
            CurrentState = OpenDoorState.DescriptionState;

            // Location is checked only after Bluetooth is granted, and only on Android.
            if (await CheckBluetoothEligibilityAsync())
            {
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
                {
                    await CheckLocationPermissions();
                }
            }
            HideLoader(false);
        }

        private async Task<bool> CheckBluetoothEligibilityAsync()
        {
            // Passing this view model as the state handler lets the provider call StateChanged and
            // ShowError on it later.
            bool isGranted = await _bluetoothProvider.RequestPermission(SystemPermission.Bluetooth, Translator[StringResources.BluetoothPermissionRationale], stateHandler: this);
            // A refused permission is shown as the Bluetooth turn-on state, not as a separate
            // denied state.
            CurrentState = isGranted ? OpenDoorState.DescriptionState : OpenDoorState.BluetoothTurnOn;
            // The grant is recorded as the text of the bool, so a refusal is sent as "False".
            _telemetryService.TrackAnalyticsEvent("Bluetooth permissions", new Dictionary<string, string>
            {
                {"Granted", isGranted.ToString()}
            });

            return isGranted;
        }

        private async Task<bool> CheckLocationPermissions()
        {
            bool isGranted = await _permissionsService.Request(SystemPermission.Location, Translator[StringResources.LocationPermissionRationale]);
            if (isGranted)
            {
                // The settings prompt appears only when permission is granted but location is
                // switched off.
                if (!_locationEnabledService.IsLocationEnabled())
                {
                    // The settings prompt is UI, so it runs on the main thread.
                    await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                    {
                        await _locationEnabledService.SuggestOpenLocationSettings(Translator[StringResources.LocationPermissionRationale]);
                    });

                }
            }

            _telemetryService.TrackAnalyticsEvent("Location permissions", new Dictionary<string, string>
            {
                {"Granted", isGranted.ToString()}
            });

            // Location is checked again after the prompt, so the user may have turned it on in the
            // meantime.
            return isGranted && _locationEnabledService.IsLocationEnabled();
        }

        private async Task ExecuteNextCommand()
        {
            // The popup is opened with a new, empty parameter set, so it gets no data from this
            // tab.
            await _popupService.ShowPopup<UnlockDoorPopupPageViewModel>(new NavigationParameters());
        }
        public void ShowError(string message)
        {
            // Errors are only recorded in analytics; this method shows nothing to the user.
            _telemetryService.TrackAnalyticsEvent("Device bluetooth error",
                new Dictionary<string, string>()
                {
                    {"ErrorMessage", message}
                });
        }

        /// <summary>
        /// The Bluetooth provider calls this when the adapter state changes, keeping the view in
        /// step with the device.
        /// </summary>
        public Task StateChanged(bool bluetoothEnabled)
        {
            // For example, the adapter being switched off sets BluetoothTurnOn, and switching it
            // back on returns to DescriptionState.
            CurrentState = bluetoothEnabled ? OpenDoorState.DescriptionState : OpenDoorState.BluetoothTurnOn;
            return Task.CompletedTask;
        }
        #endregion
    }
}
