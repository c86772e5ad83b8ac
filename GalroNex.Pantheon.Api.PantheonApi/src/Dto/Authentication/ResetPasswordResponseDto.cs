namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class ResetPasswordResponseDto
    {
        public string Email { get; set; }

        public bool PasswordReset { get; set; }
    }
}
