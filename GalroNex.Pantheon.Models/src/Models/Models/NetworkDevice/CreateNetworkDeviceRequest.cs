/*
 * Carries the MAC address, contact id and device name for a new device, all as unchecked strings.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class CreateNetworkDeviceRequest
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _macAddress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _contactId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _deviceName;

        /// <summary>
        /// No format is checked, so the string is stored exactly as given, with its separators and
        /// case.
        /// </summary>
        public string MacAddress
        {
            get => _macAddress;
            set => _macAddress = value;
        }

        /// <summary>
        /// ContactId is a string, not a number, so any id format passes through.
        /// </summary>
        public string ContactId
        {
            get => _contactId;
            set => _contactId = value;
        }

        public string DeviceName
        {
            get => _deviceName;
            set => _deviceName = value;
        }
    }
}
