/*
 * Tells the caller whether entering a one-time password is required.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Security;

public sealed class OtpSettingsDto
{
    public bool OtpInputRequired { get; set; }
}
