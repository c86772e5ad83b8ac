/*
 * Wraps a sequence of device identifiers in one object for transport.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class NetworkDevicesIdsDto
    {
        public IEnumerable<string> DeviceIds { get; set; }
    }
}
