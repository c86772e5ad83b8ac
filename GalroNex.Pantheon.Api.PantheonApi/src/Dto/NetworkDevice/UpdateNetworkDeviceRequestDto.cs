/*
 * Identifies a network device by NetworkDeviceId and carries its MAC address, contact and device
 * name for an update request.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class UpdateNetworkDeviceRequestDto
    {
        public string NetworkDeviceId { get; set; }
        public string MacAddress { get; set; }
        public string ContactId { get; set; }
        public string DeviceName { get; set; }
    }
}
