namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    /// <summary>
    /// OtpLinkType stays null for the anonymous request.
    /// </summary>
    public sealed class SendEmailVerificationRequestDto
    {
        public string Email { get; set; }

        public bool ResendEmail { get; set; }

        public OtpLinkTypeDto? OtpLinkType { get; set; }
    }
}
