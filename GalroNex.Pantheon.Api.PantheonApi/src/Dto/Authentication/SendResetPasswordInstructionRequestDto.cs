namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class SendResetPasswordInstructionRequestDto
    {
        public string Email { get; set; }

        public bool ResendEmail { get; set; }
    }
}
