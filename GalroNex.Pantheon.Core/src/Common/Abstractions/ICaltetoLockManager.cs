using System;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// The phone's door-lock SDK: starts it for this installation, sends a mobile key to a lock
    /// and reports the outcome through the callbacks.
    /// </summary>
    public interface ICaltetoLockManager
    {
        Action OnLockFound { get; set; }

        Action OnAlreadyRunning { get; set; }

        Action<ClayOperationResult, string> OnSuccess { get; set; }

        Action OnTimeout { get; set; }

        Action<string> OnBluetoothError { get; set; }

        Action<string> OnCaltetoLockError { get; set; }

        /// <summary>
        /// Returns the installation id in use, or null when the SDK failed to start.
        /// </summary>
        string Init(string originalApiKey, string savedInstallationId, IUserContext userContext, ICaltetoLockInitAware caltetoLockAware);

        void OpenDoor(string originalDoorKey);

        string GetPublicKey();
    }
}
