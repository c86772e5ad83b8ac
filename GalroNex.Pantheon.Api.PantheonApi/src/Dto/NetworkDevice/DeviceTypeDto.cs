/*
 * Device kinds for network access: Laptop (0) or Mobile (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public enum DeviceTypeDto
    {
        Laptop,
        Mobile
    }
}
