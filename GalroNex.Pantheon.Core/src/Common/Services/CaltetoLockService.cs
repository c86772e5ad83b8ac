/*
 * Opens a door through a lock SDK manager using a mobile key that is fetched from a remote service
 * and kept in secure preferences. The constructor resolves its dependencies and subscribes to the
 * manager's callbacks. Callers are expected to run InitSdk, then LoadMobileKey, then OpenLock.
 * Each outcome comes back through a callback, which turns it into a StateChanged event and a
 * telemetry record. A "not found" error starts one background cycle that reinitialises the SDK,
 * reloads the key and opens again; the _alreadyUnlocking flag limits this to one retry until Reset
 * clears it.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Exceptions;
using GalroNex.Pantheon.Core.Common.Resources;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Enums;
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using static GalroNex.Pantheon.Core.Common.Resources.AppResources;
using ClayOperationResult = GalroNex.Pantheon.Models.Models.Enums.ClayOperationResult;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class CaltetoLockService : ICaltetoLockService, ICaltetoLockInitAware
    {
        private readonly ILockProviderRemoteService _lockProviderRemoteService;
        private readonly IPreferences _preferences;
        private readonly ICaltetoLockManager _caltetoLockManager;
        private readonly IConfiguration _configuration;
        private readonly ITelemetryService _telemetryService;
        private readonly IUserContext _userContext;
        private readonly IConnectivityTracker _connectivityTracker;
        private readonly IDeviceInfoManager _deviceInfoManager;
        /// <summary>
        /// Set on the first "not found" error so that the reset-and-retry cycle runs only once;
        /// only Reset clears it.
        /// </summary>
        private bool _alreadyUnlocking = false;
        /// <summary>
        /// Key handed to the SDK by OpenLock; it is set by LoadMobileKey and emptied by Reset, and
        /// a null or empty value makes OpenLock report an error.
        /// </summary>
        private string _mobileKey;

        public CaltetoLockService(IDependencyWrapper<ICaltetoLockService> dependencyWrapper)
        {
            _lockProviderRemoteService = dependencyWrapper.Get<ILockProviderRemoteService>();
            _preferences = dependencyWrapper.Get<IPreferences>();
            _caltetoLockManager = dependencyWrapper.Get<ICaltetoLockManager>();
            _configuration = dependencyWrapper.Get<IConfiguration>();
            _userContext = dependencyWrapper.Get<IUserContext>();
            _connectivityTracker = dependencyWrapper.Get<IConnectivityTracker>();
            _deviceInfoManager = dependencyWrapper.Get<IDeviceInfoManager>();
            _telemetryService = dependencyWrapper.Get<ITelemetryService>();
            // The callbacks are wired here, in the constructor, so they are attached before any
            // InitSdk call can produce events.
            InitialiseCaltetoLockManagerEvent();
        }

        public event EventHandler InitialisationError;
        public event EventHandler<OpenDoorStates> StateChanged;
        public bool Initialised { get; private set; }

        /// <summary>
        /// Passes the configured SDK key and the stored installation id to the manager, or null in
        /// place of the id when a new installation is requested. Initialised is set true only when
        /// Init returns a non-empty value; otherwise it keeps its previous value.
        /// </summary>
        public async Task InitSdk(bool createNewInstallationID = false) // initiate sdk
        {
            var installationId = await _preferences.GetSecureAsync(CaltetoSdkInstallationIdKey);
            var mobileKey = _caltetoLockManager.Init(_configuration.GetString(SdkInstallationKey), createNewInstallationID ? null : installationId, _userContext, this);
            if (!string.IsNullOrEmpty(mobileKey))
            {
                // The value returned by Init is stored under the installation id key, so the next
                // non-forced call passes it back to Init.
                await _preferences.SetSecureAsync(CaltetoSdkInstallationIdKey, mobileKey);
                Initialised = true;
            }
        }

        /// <summary>
        /// Reads the stored device id and key, and requests a new key only when there is none or a
        /// reload is forced, and only while connected. Offline with no stored key, _mobileKey stays
        /// null or empty and OpenLock reports ErrorCaltetoLockSdk.
        /// </summary>
        public async Task LoadMobileKey(bool forceLoadMobileKey = false) // load mobilekey on the device
        {
            var storedDeviceId = await _preferences.GetSecureAsync(DeviceIdKey);
            _mobileKey = await _preferences.GetSecureAsync(AppResources.CaltetoMobileKey);
            // The parse result is ignored, so a missing or non-numeric stored id becomes 0; for
            // example "42" gives 42 and null gives 0.
            int.TryParse(storedDeviceId, out var deviceId);
            
            if ((_mobileKey.IsNullOrEmpty() || forceLoadMobileKey) && _connectivityTracker.IsConnected)
            {
                // A forced load sends device id 0 instead of the stored id. A failed request
                // returns an empty string, which replaces the key held in memory, while the stored
                // preference keeps its old value.
                _mobileKey = await SetupMobileKeyAsync(_caltetoLockManager.GetPublicKey(), forceLoadMobileKey ? 0 : deviceId);
            }
        }

        /// <summary>
        /// Builds the request from the device info plus the public key and device id, then calls
        /// the remote service. On success it stores the returned device id and key and records an
        /// installed event. On failure it records the status code and message and returns an empty
        /// string.
        /// </summary>
        private async Task<string> SetupMobileKeyAsync(string publicKey, int? deviceId = null)
        {
            var mobileKey = string.Empty;
            var mobileKeyRequest = _deviceInfoManager.GetDeviceInfo();
            mobileKeyRequest.PublicKey = publicKey;
            mobileKeyRequest.DeviceId = deviceId;

            var mobileKeyApiResponse = await _lockProviderRemoteService.ObtainMobileKey(mobileKeyRequest);
            
            if (mobileKeyApiResponse.IsSuccessful)
            {
                // Storing the device id returned by the server means later non-forced loads send
                // that id.
                await _preferences.SetSecureAsync(DeviceIdKey, mobileKeyApiResponse.Data.DeviceId.ToString());
                await _preferences.SetSecureAsync(AppResources.CaltetoMobileKey, mobileKeyApiResponse.Data.MobileKey);

                mobileKey = mobileKeyApiResponse.Data.MobileKey;
                
                _telemetryService.TrackTraceEvent(
                    TrackingConstants.TelemetryEvents.MobileKeyInstalled,
                    new Dictionary<string, string>
                    {
                        { TrackingConstants.TelemetryProperties.MobileKeyInstalled.DeviceId, mobileKeyApiResponse.Data.DeviceId.ToString() },
                        { TrackingConstants.TelemetryProperties.MobileKeyInstalled.MobileKeyIsValid, mobileKeyApiResponse.Data.MobileKey.IsValid().ToString() },
                        { TrackingConstants.Login.ContactId, _userContext.ContactId }
                    });
            }
            else
            {
                // The exception is created only to carry the error into telemetry; it is never
                // thrown.
                _telemetryService.TrackError(
                    new CaltetoLockException(TrackingConstants.TelemetryEvents.UnableToObtainMobileKey), new Dictionary<string, string>
                    {
                        { TrackingConstants.TelemetryProperties.GetPublicKeyRequest.StatusCode, mobileKeyApiResponse.StatusCode.ToString() },
                        { TrackingConstants.TelemetryProperties.GetPublicKeyRequest.StatusMessage, mobileKeyApiResponse.Message },
                        { TrackingConstants.Login.ContactId, _userContext.ContactId }
                    });
            }

            return mobileKey;
        }

        public void OpenLock()
        {
            // Without a key the SDK is not called, and the app gets ErrorCaltetoLockSdk straight
            // away.
            if (!_mobileKey.IsNullOrEmpty())
            {
                // The result arrives later through OnSuccess or one of the error callbacks, not
                // from this call.
                _caltetoLockManager.OpenDoor(_mobileKey);
            }
            else
            {
                StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk);
            }
        }

        /// <summary>
        /// Clears only in-memory state; the stored key and ids remain, so a later LoadMobileKey
        /// reads the stored key again.
        /// </summary>
        public void Reset()
        {
            Initialised = false;
            _mobileKey = string.Empty;
            _alreadyUnlocking = false;
        }

        /// <summary>
        /// Marks the service uninitialised and raises InitialisationError and then StateChanged
        /// before recording anything. The exception is thrown and caught inside the same method
        /// only so that it reaches telemetry as an error, with the SDK message attached.
        /// </summary>
        public void OnCaltetoLockErrorReceived(string errorMessage)
        {
            try
            {
                Initialised = false;
                InitialisationError?.Invoke(this, EventArgs.Empty);
                StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk);
                throw new CaltetoLockException(AnErrorHas);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.TelemetryProperties.StackTrace, errorMessage
                    },
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }
        
        public void OnSuccess(ClayOperationResult result, string message) // on success of the saltolockmanager
        {
            try
            {
                // DoorOpened is raised only for Success. A result other than Success is reported
                // to the app as ErrorCaltetoLockSdk and to telemetry as an error.
                if (result != ClayOperationResult.Success)
                {
                    StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk);
                    // The SDK message is appended to the resource text, so telemetry shows both
                    // the fixed text and the SDK's detail.
                    throw new CaltetoLockException(Intervene + message);
                }
                StateChanged?.Invoke(this, OpenDoorStates.DoorOpened); //send event to app that door is open
                _telemetryService.TrackTraceEvent(TrackingConstants.TelemetryEvents.OpenDoorSuccess, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.TelemetryProperties.Result, result.ToString()
                    },
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }

        /// <summary>
        /// The error text is lowercased and checked for the "not found" constant. The first match
        /// starts the retry cycle and raises no StateChanged, so the app waits for the retry's
        /// outcome. For example, a first "not found" sets the flag and retries; if the retried
        /// OpenLock fails the same way, the flag is already set and ErrorCaltetoLockSdk is raised.
        /// </summary>
        public void OnError(string e)  // on error of the saltolockmanager
        {
            try
            {
                if (!_alreadyUnlocking && e.IsValid() && e.ToLowerInvariant().Contains(TrackingConstants.TelemetryProperties.CaltetoLockException.NotFound))
                {
                    _alreadyUnlocking = true;
                    // Started without being awaited, so OnError returns before the retry finishes.
                    ResetAndInitCaltetoSdkInstanceAsync().FireAndForgetSafeAsync();
                    // Thrown only so the catch block records NoAccess in telemetry.
                    throw new CaltetoLockException(NoAccess);
                }
                // Any other error, and any repeated "not found", ends the attempt with
                // ErrorCaltetoLockSdk.
                StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk); // this is used when we getting error like mobilekey not ready
                throw new CaltetoLockException(ProblemBleCommunication);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.TelemetryEvents.OpenDoorError, e
                    },
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }

        /// <summary>
        /// Bluetooth failures end the attempt with ErrorCaltetoLockSdk and are recorded with the
        /// SDK's text.
        /// </summary>
        public void OnBluetoothError(string e)
        {
            try
            {
                StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk);
                throw new CaltetoLockException(BleIssue);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.TelemetryProperties.StackTrace, e
                    },
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }

        /// <summary>
        /// A timeout ends the attempt with ErrorCaltetoLockSdk and is recorded without extra
        /// detail.
        /// </summary>
        public void OnTimeout()
        {
            try
            {
                StateChanged?.Invoke(this, OpenDoorStates.ErrorCaltetoLockSdk);
                throw new CaltetoLockException(BleIssueTimeout);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }

        /// <summary>
        /// Only records telemetry; no StateChanged is raised, so the app receives no state for this
        /// case.
        /// </summary>
        public void OnAlreadyRunning()
        {
            try
            {
                throw new CaltetoLockException(BleIssueRunning);
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>
                {
                    {
                        TrackingConstants.Login.ContactId, _userContext.ContactId
                    }
                });
            }
        }

        /// <summary>
        /// Informational only; it does not change state or raise events.
        /// </summary>
        public void OnLockFound()
        {
            _telemetryService.TrackTraceEvent(TrackingConstants.TelemetryEvents.BluetoothLockFound);
        }
        
        /// <summary>
        /// The order matters: a new installation id is created first, then a key is forced with
        /// device id 0, then the door is opened. The sequence continues even if Init returns an
        /// empty value and Initialised stays false.
        /// </summary>
        private async Task ResetAndInitCaltetoSdkInstanceAsync()
        {
            await InitSdk(true);
            await LoadMobileKey(true);
            OpenLock();
        }

        /// <summary>
        /// Handlers are attached once per instance; no code detaches them.
        /// </summary>
        private void InitialiseCaltetoLockManagerEvent() // delegate the events of saltolockmanager to the saltolockservice
        {
            _caltetoLockManager.OnCaltetoLockError += OnError;
            _caltetoLockManager.OnSuccess += OnSuccess;
            _caltetoLockManager.OnAlreadyRunning += OnAlreadyRunning;
            _caltetoLockManager.OnBluetoothError += OnBluetoothError;
            _caltetoLockManager.OnTimeout += OnTimeout;
            _caltetoLockManager.OnLockFound += OnLockFound;
        }
    }
}
