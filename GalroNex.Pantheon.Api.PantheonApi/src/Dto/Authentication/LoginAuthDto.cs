/*
 * Response carrying the URL where a client starts login.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class LoginAuthDto
    {
        public string LoginUrl { get; set; }
    }
}
