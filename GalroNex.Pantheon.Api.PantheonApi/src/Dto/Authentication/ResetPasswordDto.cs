namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// New password for the account of Email, proven by the emailed verification code.
    /// </summary>
    public sealed class ResetPasswordDto
    {
        public string Email { get; set; }

        public string VerificationCode { get; set; }

        public string Password { get; set; }

        public string ConfirmPassword { get; set; }
    }
}
