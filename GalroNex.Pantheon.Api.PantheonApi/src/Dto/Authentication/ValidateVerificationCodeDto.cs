namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class ValidateVerificationCodeDto
    {
        public string Email { get; set; }

        public string VerificationCode { get; set; }
    }
}
