/*
 * Request body linking a MacAddress to a ContactId, together with a DeviceName.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class CreateNetworkDeviceRequestDto
	{
		public string MacAddress { get; set; }

		public string ContactId { get; set; }

		public string DeviceName { get; set; }
	}
}
