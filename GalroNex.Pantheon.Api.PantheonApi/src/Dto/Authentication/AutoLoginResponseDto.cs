/*
 * Carries the URL a client is sent to for automatic login.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class AutoLoginResponseDto
    {
        public string AutoLoginRedirectUrl { get; set; }
    }
}
