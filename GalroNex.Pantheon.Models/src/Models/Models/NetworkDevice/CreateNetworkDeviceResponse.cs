/*
 * Returns the id of a created network device as a string, and nothing else.
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    using System.Diagnostics;

    public sealed class CreateNetworkDeviceResponse
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _networkDeviceId;

        /// <summary>
        /// Null until set.
        /// </summary>
        public string NetworkDeviceId
        {
            get => _networkDeviceId;
            set => _networkDeviceId = value;
        }
    }
}
