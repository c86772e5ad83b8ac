/*
 * Request body carrying the Username and Password for a new network configuration.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class CreateNetworkConfigurationRequestDto
	{
		public string Username { get; set; }

		public string Password { get; set; }
	}
}
