/*
 * Names two network device pages, NetworkDevices (0) and PriorityInternetPasswordSettings (1).
 */
namespace GalroNex.Pantheon.Models.Models.NetworkDevice
{
    public enum NetworkDevicePages
    {
        NetworkDevices,
        PriorityInternetPasswordSettings
    }
}
