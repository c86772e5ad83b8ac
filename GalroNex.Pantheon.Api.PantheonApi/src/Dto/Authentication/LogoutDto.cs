/*
 * Response carrying the URL a client follows to log out.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class LogoutDto
    {
        public string LogoutUrl { get; set; }
    }
}
