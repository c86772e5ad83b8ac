/*
 * Network connection kinds: Lan (0) or Wifi (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public enum NetworkTypeDto
    {
        Lan,
        Wifi
    }
}
