/*
 * Carries a password change for the account at Email, giving both the old and new password.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;

public sealed class ChangePasswordRequestDto
{
    public string Email { get; set; } = null!;

    public string OldPassword { get; set; } = null!;

    public string NewPassword { get; set; } = null!;
}
