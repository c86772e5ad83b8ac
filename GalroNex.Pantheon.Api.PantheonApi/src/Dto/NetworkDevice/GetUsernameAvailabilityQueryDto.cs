/*
 * Query model holding the Username whose availability is checked.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
	public class GetUsernameAvailabilityQueryDto
	{
        public string Username { get; set; }
	}
}
