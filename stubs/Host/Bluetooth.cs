// Part of the host stand-in for the phone/Android head: the phone's Bluetooth adapter.
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Models.Models.Enums;

namespace Host
{
    /// <summary>Asking for Bluetooth answers whether the adapter is on; any other permission is not its to give.</summary>
    public sealed class BluetoothProvider : IBluetoothProvider
    {
        /// <summary>Whether the phone's Bluetooth is on.</summary>
        public static bool IsOn { get; set; } = true;

        public Task<bool> RequestPermission(SystemPermission systemPermission, string rationaleMessage, bool showAlert = true, IStateHandler stateHandler = null) =>
            Task.FromResult(systemPermission == SystemPermission.Bluetooth && IsOn);
    }
}
