/*
 * What an OTP link is for: ChangeEmail (0) or VerificationCode (1).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public enum OtpLinkTypeDto
    {
        ChangeEmail,
        VerificationCode
    }
}
