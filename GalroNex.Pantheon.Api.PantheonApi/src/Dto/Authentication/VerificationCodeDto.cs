namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public sealed class VerificationCodeDto
    {
        public string Email { get; set; }

        public string VerificationCode { get; set; }
    }
}
