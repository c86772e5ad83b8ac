/*
 * Wraps a lock SDK client (EvveTia): the static Init stores the Android context, instance Init
 * starts the SDK with an API key and an installation id, and OpenDoor sends a digital key.
 * OpenDoor passes this instance to a LockDiscoveryCallback and reports ClayException messages
 * through OnCaltetoLockError. The static Init must run before instance Init, and instance Init
 * before OpenDoor or GetPublicKey.
 */
using Android.App;
using Android.Content;
using Android.Provider;
using Com.Pelnerel.Evvetia.Api;
using Com.Pelnerel.Evvetia.Api.Error;
using Com.Pelnerel.Evvetia.Api.Ext;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;
using System;

namespace GalroNex.Pantheon.Droid.Services
{
    public class CaltetoLockManager : ICaltetoLockManager
    {
        private static Context _context;

        private IEvveTia _evveTia;

        public Action OnLockFound { get; set; }
        public Action OnAlreadyRunning { get; set; }
        public Action<ClayOperationResult, string> OnSuccess { get; set; }
        public Action OnTimeout { get; set; }
        public Action<string> OnBluetoothError { get; set; }
        public Action<string> OnCaltetoLockError { get; set; }

        public static void Init(Context context)
        {
            _context = context;
        }

        public string Init(string originalApiKey, string savedInstallationId, IUserContext userContext, ICaltetoLockInitAware caltetoLockAware)
        {
            try
            {
                // Skips restarting only when the SDK is already running and a saved id is given;
                // an empty saved id starts a new SDK instance even if one exists.
                if (_evveTia != null && !string.IsNullOrEmpty(savedInstallationId))
                {
                    return savedInstallationId;
                }

                // A new id is built only when none was saved, so a saved id is reused across
                // starts.
                var installationId = string.IsNullOrEmpty(savedInstallationId) ? GetInstallationUID(userContext) : savedInstallationId;
                _evveTia = EvveTia.Init(_context, originalApiKey, installationId);
                return installationId;
            }
            catch(Exception ex)
            {
                // Any exception from building the id or starting the SDK lands here, and the
                // method then falls through to return null.
                caltetoLockAware.OnCaltetoLockErrorReceived(ex.Message);
            }

            // null means the SDK failed to start and the error went to caltetoLockAware.
            return null;
        }

        public void OpenDoor(string originalDoorKey)
        {
            try
            {
                _evveTia.SendDigitalKey(originalDoorKey, new LockDiscoveryCallback(this));
            }
            catch (ClayException e)
            {
                OnCaltetoLockError?.Invoke(e.Message);
            }
        }

        public string GetPublicKey()
        {
            return _evveTia?.PublicKey;
        }

        private string GetInstallationUID(IUserContext userContext)
        {
            var device_id = Settings.Secure.GetString(Application.Context.ContentResolver, Settings.Secure.AndroidId);
            // Joins the Android ID, contact id and account id with underscores; a null userContext
            // leaves the last two parts empty, giving a value ending in "__".
            return device_id + "_" + (userContext?.ContactId) + "_" + (userContext?.AccountId);
        }
    }
}
