namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// Onboarding token returned once the emailed verification code is accepted.
    /// </summary>
    public sealed class RegistrationTokenResponseDto
    {
        public string Token { get; set; }
    }
}
