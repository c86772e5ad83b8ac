/*
 * Carries an email change request: the new and current address, plus an optional password or
 * verification code.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;

public sealed class ChangeEmailRequestDto
{
    public string NewEmail { get; set; } = null!;

    public string OldEmail { get; set; } = null!;

    public string? Password { get; set; }

    public string? VerificationCode { get; set; }
}
