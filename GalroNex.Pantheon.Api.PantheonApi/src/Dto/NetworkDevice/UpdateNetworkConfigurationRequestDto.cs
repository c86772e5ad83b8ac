/*
 * Carries an id, a username, a password and a timestamp for a network configuration update; the
 * timestamp is held as a string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice
{
    public sealed class UpdateNetworkConfigurationRequestDto
    {
        public string Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string TimeStamp { get; set; }
    }
}
