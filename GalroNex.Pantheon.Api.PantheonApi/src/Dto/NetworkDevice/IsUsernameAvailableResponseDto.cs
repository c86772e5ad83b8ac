/*
 * Response body holding a single IsUsernameAvailable boolean.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public sealed class IsUsernameAvailableResponseDto
	{
        public bool IsUsernameAvailable { get; set; }
	}
}
