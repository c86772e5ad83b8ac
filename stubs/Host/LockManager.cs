// Part of the host stand-in for the phone/Android head: the door-lock SDK over Bluetooth, and the lock in reach of the phone.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;
using Xamarin.Forms;

namespace Host
{
    /// <summary>A door lock beside the phone: it opens for any mobile key it is sent and keeps the keys.</summary>
    public sealed class DoorLock
    {
        /// <summary>The lock within Bluetooth reach of the phone; null when there is none.</summary>
        public static DoorLock Nearby { get; set; } = new DoorLock();

        /// <summary>Every mobile key the lock was sent, in order.</summary>
        public List<string> ReceivedKeys { get; } = new List<string>();

        public int TimesOpened { get; private set; }

        internal void Open(string mobileKey)
        {
            lock (ReceivedKeys)
            {
                ReceivedKeys.Add(mobileKey);
                TimesOpened++;
            }
        }
    }

    /// <summary>
    /// The lock SDK: Init starts it for an installation (with its own key pair), OpenDoor sends the
    /// mobile key to the lock in reach. Outcomes come back later on the main thread through the
    /// callbacks, as the SDK's do.
    /// </summary>
    public sealed class CaltetoLockManager : ICaltetoLockManager
    {
        /// <summary>The phone's Android id, part of a new installation id.</summary>
        public static string AndroidId { get; set; } = Guid.NewGuid().ToString("N").Substring(0, 16);

        string _publicKey;

        public Action OnLockFound { get; set; }
        public Action OnAlreadyRunning { get; set; }
        public Action<ClayOperationResult, string> OnSuccess { get; set; }
        public Action OnTimeout { get; set; }
        public Action<string> OnBluetoothError { get; set; }
        public Action<string> OnCaltetoLockError { get; set; }

        public string Init(string originalApiKey, string savedInstallationId, IUserContext userContext, ICaltetoLockInitAware caltetoLockAware)
        {
            if (_publicKey != null && !string.IsNullOrEmpty(savedInstallationId))
                return savedInstallationId;

            if (string.IsNullOrEmpty(originalApiKey))
            {
                caltetoLockAware.OnCaltetoLockErrorReceived("The lock SDK needs an API key.");
                return null;
            }

            using (var key = ECDsa.Create(ECCurve.NamedCurves.nistP256))
                _publicKey = Convert.ToBase64String(key.ExportSubjectPublicKeyInfo());
            return string.IsNullOrEmpty(savedInstallationId)
                ? AndroidId + "_" + userContext?.ContactId + "_" + userContext?.AccountId
                : savedInstallationId;
        }

        public void OpenDoor(string originalDoorKey)
        {
            if (_publicKey == null || string.IsNullOrEmpty(originalDoorKey))
            {
                OnCaltetoLockError?.Invoke(_publicKey == null ? "The lock SDK is not started." : "No mobile key.");
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                var doorLock = DoorLock.Nearby;
                if (!BluetoothProvider.IsOn)
                    OnBluetoothError?.Invoke("Bluetooth is off.");
                else if (doorLock == null)
                    OnTimeout?.Invoke();
                else
                {
                    OnLockFound?.Invoke();
                    doorLock.Open(originalDoorKey);
                    OnSuccess?.Invoke(ClayOperationResult.Success, "Door opened.");
                }
            });
        }

        public string GetPublicKey() => _publicKey;
    }
}
