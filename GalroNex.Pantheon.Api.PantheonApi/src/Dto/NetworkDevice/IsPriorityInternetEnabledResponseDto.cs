/*
 * Response body holding a single IsPiEnabled boolean.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class IsPriorityInternetEnabledResponseDto
	{
		public bool IsPiEnabled { get; set; }
	}
}
