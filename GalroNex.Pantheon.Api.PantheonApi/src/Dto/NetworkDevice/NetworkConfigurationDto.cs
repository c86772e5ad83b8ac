/*
 * Configuration record with an Id, credentials and a NetworkName; TimeStamp is held as a string,
 * not a DateTime.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class NetworkConfigurationDto
	{
		public string Id { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public string NetworkName { get; set; }

		public string TimeStamp { get; set; }
	}
}
