/*
 * Response body that returns only the new NetworkDeviceId as a string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class CreateNetworkDeviceResponseDto
	{
		public string NetworkDeviceId { get; set; }
	}
}
