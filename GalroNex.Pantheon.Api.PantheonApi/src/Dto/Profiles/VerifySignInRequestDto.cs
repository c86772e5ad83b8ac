/*
 * Sign-in verification request carrying an email and a password as strings.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles
{
    public sealed class VerifySignInRequestDto
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
